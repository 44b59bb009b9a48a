// Stand-in for the vendor's activation server, which can't be had here. It always refuses: no
// machine is ever activated, whatever it is asked.
namespace ActivationServer
{
	/// <summary>
	/// The stand-in for the activation server.
	/// </summary>
	internal static class ActivationClient
	{
		/// <summary>
		/// Asks whether the machine is activated; the answer is always no.
		/// </summary>
		public static bool IsActivated(string machineName)
		{
			return false;
		}
	}
}
