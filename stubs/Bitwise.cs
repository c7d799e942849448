// Stand-in for the device runtime's Bitwise library. The program only constructs it.
namespace Bitwise
{
	public class Bitwise
	{
	}
}
