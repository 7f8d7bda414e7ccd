/*
 * Four named ways a click can fail, from an invalid URI to an internal error.
 */
namespace ChartboostSDK {
public enum CBClickError
{
	UriInvalid,
	
	UriUnrecognized,
	
	AgeGateFailure,
	
	Internal,
}
}
