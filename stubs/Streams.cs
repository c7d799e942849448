// Replacement for the Dbasic runtime's file streams: readers and writers that the program keeps in
// htStreams and closes through IStream.
using System.IO;
using System.Text;

namespace Dbasic
{
	public interface IStream
	{
		void Close();
	}

	public class CStreamReader : StreamReader, IStream
	{
		public CStreamReader(string path, Encoding encoding) : base(path, encoding)
		{
		}
	}

	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding)
		{
		}
	}
}
