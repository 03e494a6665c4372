using System;

namespace StrongNamePermisson
{
	// Starts the program: creates both parts, so each demands its strong name identity.
	public class Loader
	{
		public static void Main(string[] args)
		{
			Console.WriteLine(new SameStrongName().hello);
			Console.WriteLine(new OtherStrongName().hello);
			if (args.Length == 2)
			{
				Version version = new Version(args[1]);
				Console.WriteLine(new SameStrongName(args[0], version).hello);
				Console.WriteLine(new OtherStrongName(args[0], version).hello);
			}
		}
	}
}
