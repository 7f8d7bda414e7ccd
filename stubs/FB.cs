// Stand-in for the Facebook SDK's sign-in (a sign-in service, not rebuilt): logged out until the host or a
// test signs a user in by setting these.
public static class FB
{
	public static bool IsLoggedIn;
	public static string UserId = "";
}
