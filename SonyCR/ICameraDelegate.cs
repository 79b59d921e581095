namespace SonyCR
{
	/// <summary>
	/// Receives the connection events that a Camera forwards.
	/// </summary>
	public interface ICameraDelegate
	{
		void OnConnect();
		void OnDisconnect();
	}
}
