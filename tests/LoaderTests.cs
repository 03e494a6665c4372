/*
 * Tests run Loader.Main through Run, which captures console output in a StringWriter, and compare
 * the text; one test checks that an empty name is refused.
 */
using System;
using System.IO;
using Xunit;

namespace StrongNamePermisson
{
	public class LoaderTests
	{
		const string Hello = "Hello from SameStrongName\nHello from OtherStrongName\n";

		static string Run(params string[] args)
		{
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try
			{
				Loader.Main(args);
			}
			finally
			{
				// Restoring in finally keeps later output on the real console even if Main throws.
				Console.SetOut(console);
			}
			// Removing "\r" lets Windows line endings match Hello.
			return output.ToString().Replace("\r", "");
		}

		[Fact]
		public void DefaultConstructorsSayHello()
		{
			Assert.Equal(Hello, Run());
		}

		[Fact]
		public void GivenNameAndVersionSayHelloAgain()
		{
			Assert.Equal(Hello + Hello, Run("Custom", "1.2.3.4"));
		}

		[Fact]
		public void EmptyNameIsRefused()
		{
			Version version = new Version(1, 0);
			Assert.Throws<ArgumentException>(() => new SameStrongName("", version));
			Assert.Throws<ArgumentException>(() => new OtherStrongName("", version));
		}
	}
}
