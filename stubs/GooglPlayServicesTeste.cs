// Stand-in for the Google Play Games sign-in, which can't be had here: nothing of Google Play is here, so nobody signs in.
public static class GooglPlayServicesTeste
{
	public static bool SignService() => false;

	public static void LoadAutoSave() { }
}
