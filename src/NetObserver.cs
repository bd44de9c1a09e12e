using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Gives an object a network id, the same on both devices, so that net calls for that id reach it.
/// It is registered with Bluetooth once it has its id.
/// </summary>
public class NetObserver : MonoBehaviour
{
	public static List<NetObserver> AllObservers = new List<NetObserver>();

	public int ID { get; private set; }

	/// <summary>
	/// Whether this device made the object; the other device's copy is not its.
	/// </summary>
	public bool IsMine { get; private set; }

	private void Awake()
	{
		IsMine = true;
		AllObservers.Add(this);
	}

	/// <summary>
	/// A destroyed object's observer leaves the list and Bluetooth's table.
	/// </summary>
	private void OnDestroy()
	{
		AllObservers.Remove(this);
		Bluetooth.RemoveObserver(this);
	}

	public void SetID(int iID)
	{
		ID = iID;
		Bluetooth.AddObserver(this);
	}

	public void SetIsMine(bool bIsMine)
	{
		IsMine = bIsMine;
	}

	/// <summary>
	/// Calls the method of this name, taking these parameters, on the object's scripts.
	/// </summary>
	public void DispatchNetCall(string strMethod, object[] parameters)
	{
		foreach (MonoBehaviour behaviour in gameObject.GetComponents<MonoBehaviour>())
		{
			MethodInfo method = behaviour.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && method.GetParameters().Length == parameters.Length)
				method.Invoke(behaviour, parameters);
		}
	}
}
