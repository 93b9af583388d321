// Plain stand-in for the Presage SDK's wrapper class: no network; Initialize readies one ad, and serving it uses it up.
public class WPresage
{
	public interface IADHandler
	{
		void OnAdFound();
		void OnAdNotFound();
		void OnAdClosed();
	}

	static bool ready;

	public static void Initialize() => ready = true;

	public static void AdToServe(string type, IADHandler handler)
	{
		if (!ready) {
			handler.OnAdNotFound();
			return;
		}
		ready = false;
		handler.OnAdFound();
		handler.OnAdClosed();
	}
}
