using Xunit;

namespace ObvaLin.Tests
{
	public class BuildTests
	{
		[Fact]
		public void MpqSharpLoads()
		{
			Assert.NotNull(typeof(MpqSharp.MpqSharpException).Assembly);
		}
	}
}
