/*
 * Moves the camera on a circle around a target point. InitCameraController stores the target,
 * radius, height and free turning speed, then turns on both swipe input and free rotation. Each
 * frame, Update changes one shared angle: by horizontal touch movement while a finger is down,
 * otherwise by the free speed. PlaceCamera turns that angle into a position and a yaw.
 * StopCameraController halts placement until ContinueCameraController is called or a swipe begins.
 */
using UnityEngine;

/// <summary>
/// The garage camera: it orbits a target, turned by swipes while the swipe controller is on, and
/// otherwise turns slowly by itself while the camera controller runs.
/// </summary>
public class Menu3DCameraController : MonoBehaviour
{
	/// <summary>
	/// For example, a 40-pixel drag to the right turns the orbit by 10 degrees.
	/// </summary>
	private const float SWIPE_DEGREES_PER_PIXEL = 0.25f;

	private Vector3 m_vecTarget = Vector3.zero;
	private float m_fDistance = 0f;
	private float m_fHeight = 0f;
	private float m_fMinDistance = 0f;
	private float m_fMaxDistance = 0f;
	private float m_fFreeRotationSpeed = 0f;
	private float m_fAngle = 0f;
	private float m_fLastTouchX = 0f;

	private eMenu3DCameraState m_eState = eMenu3DCameraState.NULL;
	private eSwipeState m_eSwipeState = eSwipeState.NO_INPUT;

	public bool IsSwipeControllerEnabled { get; private set; }

	/// <summary>
	/// Orbits vecTarget fDistance away (negative: in front) and fHeight above it; swipes keep the
	/// distance between fMinDistance and fMaxDistance; fFreeRotationSpeed is in degrees a second.
	/// </summary>
	public void InitCameraController(Vector3 vecTarget, float fDistance, float fHeight, float fMinDistance, float fMaxDistance, float fFreeRotationSpeed)
	{
		m_vecTarget = vecTarget;
		m_fDistance = fDistance;
		m_fHeight = fHeight;
		m_fMinDistance = fMinDistance;
		m_fMaxDistance = fMaxDistance;
		m_fFreeRotationSpeed = fFreeRotationSpeed;
		m_fAngle = 0f;
		m_eState = eMenu3DCameraState.FREE_ROTATION;
		StartSwipeController();
		PlaceCamera();
	}

	public void StartSwipeController()
	{
		IsSwipeControllerEnabled = true;
	}

	public void StopSwipeController()
	{
		IsSwipeControllerEnabled = false;
		m_eSwipeState = eSwipeState.NO_INPUT;
	}

	public void StopCameraController()
	{
		m_eState = eMenu3DCameraState.NULL;
	}

	public void ContinueCameraController()
	{
		m_eState = eMenu3DCameraState.FREE_ROTATION;
	}

	private void Update()
	{
		if (IsSwipeControllerEnabled && Input.touchCount > 0)
		{
			float fTouchX = Input.GetTouch(0).position.x;
			// On the first frame of a touch only the position is recorded, so the gap since the
			// last swipe ended does not turn the camera.
			if (m_eSwipeState == eSwipeState.NO_INPUT || m_eSwipeState == eSwipeState.END_SWIPE)
				m_eSwipeState = eSwipeState.START_SWIPE;
			else
			{
				m_eSwipeState = eSwipeState.IN_SWIPE;
				m_fAngle += (fTouchX - m_fLastTouchX) * SWIPE_DEGREES_PER_PIXEL;
			}
			m_fLastTouchX = fTouchX;
			m_eState = eMenu3DCameraState.SWIPE_CONTROLLED;
		}
		else if (m_eState == eMenu3DCameraState.SWIPE_CONTROLLED)
		{
			// END_SWIPE makes the next touch count as a fresh start.
			m_eSwipeState = eSwipeState.END_SWIPE;
			m_eState = eMenu3DCameraState.FREE_ROTATION;
		}
		else if (m_eState == eMenu3DCameraState.FREE_ROTATION)
		{
			m_fAngle += m_fFreeRotationSpeed * Time.deltaTime;
		}
		if (m_eState != eMenu3DCameraState.NULL)
			PlaceCamera();
	}

	private void PlaceCamera()
	{
		// Clamps the size of the distance to the range, whichever way round min and max were
		// given, and keeps its sign. For example, -12 with a range of 5 to 10 gives -10.
		float fDistance = Mathf.Clamp(Mathf.Abs(m_fDistance), Mathf.Min(m_fMinDistance, m_fMaxDistance), Mathf.Max(m_fMinDistance, m_fMaxDistance)) * (m_fDistance < 0 ? -1f : 1f);
		float fRadians = m_fAngle * Mathf.PI / 180f;
		transform.position = m_vecTarget + new Vector3(fDistance * (float)System.Math.Sin(fRadians), m_fHeight, fDistance * (float)System.Math.Cos(fRadians));
		// The yaw is the angle plus 180, wrapped into 0 to 360, so for a positive distance the
		// camera looks back at the target.
		transform.localEulerAngles = new Vector3(0f, Mathf.Repeat(m_fAngle + 180f, 360f), 0f);
	}
}
