using UnityEngine;

/// <summary>
/// The Presage ad handler that PlayGame hands to WPresage.AdToServe. Each callback only logs.
/// </summary>
public class WHandlerImpl : WPresage.IADHandler {

	public void OnAdFound()
	{
		Debug.Log("OnAdFound event received");
	}
	
	public void OnAdNotFound()
	{
		Debug.Log("OnAdNotFound event received");
	}
	
	public void OnAdClosed()
	{
		Debug.Log("OnAdClosed event received");
	}
}
