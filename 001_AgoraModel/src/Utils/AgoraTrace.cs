/*
 * Writes a trace line made of the source, a colon, IndentLevel times IndentSize spaces, then the
 * message; level 2 with size 4 gives 8 spaces.
 */
using System.Diagnostics;
namespace Agora.Model.Utils
{
	public class AgoraTrace
	{
		public static void WriteLine(string from, string message)
		{
			string indent = "";
			for (int i = 0; i < Trace.IndentLevel; i++)
			{
				for (int j = 0; j < Trace.IndentSize; j++)
				{
					indent += " ";
				}
			}
			Trace.WriteLine(@from + ':' + indent + message);
		}
	}
}
