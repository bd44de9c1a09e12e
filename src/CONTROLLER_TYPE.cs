/// <summary>
/// Four controller kinds, implicitly numbered from 0 (MAIN_CONTROLLER) to 3 (INAPP_CONTROLLER).
/// </summary>
public enum CONTROLLER_TYPE { MAIN_CONTROLLER, LOADING, PROFILE_CONTROLLER, INAPP_CONTROLLER }
