/// <summary>
/// What InternetChecker reports to its listeners.
/// </summary>
public enum INTERNET_STATUS {
	NONE,
	CHECKING,
	INTERNET_AVAILABLE,
	INTERNET_UNAVAILABLE
}
