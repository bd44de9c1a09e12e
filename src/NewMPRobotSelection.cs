using UnityEngine;

/// <summary>
/// The multiplayer robot selection screen ("new_mp_robot_selection"). Bluetooth looks for it to let a
/// disconnect wait while it is open; the screen itself is not in this project.
/// </summary>
public class NewMPRobotSelection : MonoBehaviour
{
}
