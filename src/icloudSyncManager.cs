/*
 * Empty subclass that only inherits PopupMessageScreen behaviour, adding no members.
 */
using UnityEngine;

public class icloudSyncManager :PopupMessageScreen
{
}
