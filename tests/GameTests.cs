/*
 * Runs the built program as a separate dotnet process, writes the test's input lines to it, and
 * compares what it prints: one screen-and-barrier status line per input line, plus LoadLevel,
 * OpenURL, Quit and Purchase lines. Each Run gets a new temporary working directory unless one is
 * passed, so the saved PlayerPrefs.txt starts absent. The last test runs the entry point inside
 * the test process instead, which lets it set Store.paid and redirect the console and working
 * directory itself.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using Xunit;

public class GameTests {
	static string Run(string girdi, string klasor = null) {
		var p = Process.Start(new ProcessStartInfo("dotnet", typeof(menuscript).Assembly.Location) {
			WorkingDirectory = klasor ?? Directory.CreateTempSubdirectory().FullName, RedirectStandardInput = true, RedirectStandardOutput = true });
		p.StandardInput.Write(girdi + "\n");
		p.StandardInput.Close();
		return p.StandardOutput.ReadToEnd();
	}
	/// <summary>
	/// Builds the expected output for a run of lines that leave the barrier at 0, one line per
	/// screen number.
	/// </summary>
	static string S(params int[] ekranlar) => string.Concat(ekranlar.Select(e => $"screen {e}, barrier 0\n"));
	/// <summary>
	/// Most tests send Kapat first; in the banner test it is what keeps the later tap at (100, 300)
	/// from opening a page.
	/// </summary>
	const string Kapat = "tap 750 50\n", Sayfa = "OpenURL market://details?id=com.example.";

	[Fact]
	public void MenuWalksItsScreensAndAHeldTouchActsOnce() => // 44 held would press 47 on screen 3
		Assert.Equal(S(1, 2, 3, 2, 1), Run(Kapat + "tap 100 100\ntap 250 100 1\ntap 100 100\ntap 100 100"));

	[Fact]
	public void BackQuitsFromTheFirstScreenOnly() =>
		Assert.Equal(S(1, 2, 2, 1) + "Quit\n" + S(1), Run(Kapat + "tap 100 100\nback\ntap 100 100\nback"));

	[Fact]
	public void OtherButtonsLoadTheirLevel() =>
		Assert.Equal(S(1, 2) + "LoadLevel 1\n" + S(2), Run(Kapat + "tap 100 100\ntap 550 100"));

	[Fact]
	public void StoreButtonsOpenTheirPages() =>
		Assert.Equal(S(1) + Sayfa + "truckparking\n" + S(1) + Sayfa + "speeddriving3d\n" + S(1), Run(Kapat + "tap 250 100\ntap 400 100"));

	[Fact]
	public void AdBannerOpensItsPageOnceOrClosesOnItsCross() {
		Assert.Equal(Sayfa + "ctr\n" + S(1, 1), Run("tap 100 300 0.5\ntap 100 300"));
		Assert.Equal(S(1, 1), Run(Kapat + "tap 100 300"));
	}

	[Fact]
	public void BarrierWaitsThenSwingsBetweenNinetyAndZero() {
		// Reads the status lines of 30 one-second waits and maps each angle from [0, 360) to
		// [-180, 180), so 350 becomes -10.
		var z = Run(string.Join("\n", Enumerable.Repeat("wait 1", 30))).Split('\n')[..30].Select(l => (int.Parse(l.Split(' ')[3]) + 180) % 360 - 180).ToList();
		// Turns neighbouring angles into signs and collapses repeats, so "0+-+" means still, then
		// rising, falling and rising again.
		Assert.Equal("0+-+", Regex.Replace(string.Concat(z.Zip(z.Skip(1), (a, b) => b > a ? '+' : b < a ? '-' : '0')), @"(.)\1+", "$1"));
		Assert.True(z[1] == 0 && z[3] > 0);
		Assert.InRange(z.Max(), 80, 90);
		Assert.InRange(z.Skip(5).Min(), -1, 1);
	}

	[Fact]
	public void AllFourZonesAndTheTrailerLoadTheNextLevel() => // p1 left, so only its return wins
		Assert.Equal(S(1, 1, 1, 1, 1, 1) + "LoadLevel 1\n" + S(1), Run("enter kasa\nenter p3\nenter p1\nexit p1\nenter p2\nenter p4\nenter p1"));

	[Fact]
	public void TrailerCrashStartsTheLevelAgain() => Assert.Equal("LoadLevel 0\n" + S(1), Run("enter kaza"));

	[Fact]
	public void RemoveAdsAsksTheStoreAndUnpaidKeepsNothing() {
		var klasor = Directory.CreateTempSubdirectory().FullName;
		Assert.Contains("Purchase removeads unpaid\n", Run(Kapat + "tap 100 100\ntap 400 100", klasor));
		Assert.Equal(["neyetik=2"], File.ReadAllLines(klasor + "/PlayerPrefs.txt"));
	}

	[Fact]
	public void UnlockButtonsKeepThePaidUnlock() { // in this process, so that the test itself sets the store paid
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		Store.paid = true;
		var cikti = new StringWriter();
		Console.SetOut(cikti);
		Console.SetIn(new StringReader(Kapat + "tap 100 100\ntap 250 100\ntap 250 100\ntap 400 100\n"));
		// The top-level program is the assembly's entry point, so it is called with an empty
		// argument array.
		typeof(menuscript).Assembly.EntryPoint.Invoke(null, [new string[0]]);
		Assert.Equal(2, Regex.Matches(cikti.ToString(), "Purchase unlocklevel paid\n").Count);
		// The lines are sorted before comparing because the file's line order follows the
		// dictionary's order.
		Assert.Equal(["neyetik=1", "unlocklevel=1"], File.ReadAllLines("PlayerPrefs.txt").Order());
	}
}
