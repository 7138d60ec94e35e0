using System;
using System.Linq;
using Xunit;

// M1: the README's MoneyBox example opens the cash drawer and cuts the paper through the default printer;
// the winspool.drv stand-in (stubs/Winspool) hands the bytes to CUPS as one raw job each.
public class MoneyBoxTests
{
	[Fact]
	public void 开钱箱和切纸的字节到达打印机的队列()
	{
		DateTime since = DateTime.Now;
		Assert.True(MoneyBox.OpenCash.OpenBox());
		Assert.True(MoneyBox.OpenCash.CutPaper());
		byte[][] docs = Printer.SpooledDocuments(since);
		Assert.Contains(docs, d => d.SequenceEqual(new byte[] { 27, (byte)'p', 0, 21, 37 }));
		Assert.Contains(docs, d => d.SequenceEqual(new byte[] { 27, (byte)'m' }));
	}
}
