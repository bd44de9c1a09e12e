/// <summary>
/// Three error kinds: LOGINFAIL = 0, REAUTH_FAIL = 1 and REST_REQ_FAIL = 2.
/// </summary>
public enum eFaceBookError
{
	LOGINFAIL,
	REAUTH_FAIL,
	REST_REQ_FAIL
}
