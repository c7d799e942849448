// Stand-in for the pocket device's hardware library (System.Hardware). The program only constructs
// it; there is no device here.
namespace System
{
	public class Hardware
	{
	}
}
