using D2DBench;
using Xunit;

namespace D2DBench.Tests
{
	public class BenchTests
	{
		[Fact]
		public void FillAreaIsImageAreaTimesLoopCount()
		{
			var image = D2DBench.Properties.Resources.image;
			var bench = new Method3 { loopCount = 7 };
			Assert.Equal(image.Width * image.Height * 7, bench.fillAreaSize);
		}
	}
}
