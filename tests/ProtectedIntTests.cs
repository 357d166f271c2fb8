/*
 * Checks ProtectedInt through its public members: the value and its shadow agree after
 * construction, Set and in-place arithmetic, operators give plain int results, and a value changed
 * behind its back is reported.
 */
using System.Reflection;

public class ProtectedIntTests {
	[Fact]
	public void KeepsAValueAndItsShadow()
	{
		var p = new ProtectedInt(7);
		Assert.Equal(7, p.Get());
		Assert.Equal(7, p.GetEx());
		Assert.True(p.CheckHack(p.Get(), p.GetNativeEx()));
		p.Set(3);
		Assert.Equal(3, p.GetEx());
		Assert.Equal(0, new ProtectedInt().GetEx());
	}

	[Fact]
	public void InPlaceArithmeticKeepsTheShadowInStep()
	{
		var p = new ProtectedInt(10);
		p.Add(5);
		p.Sub(3);
		p.Mul(2);
		// With integer division, (10 + 5 - 3) * 2 / 4 gives 6.
		p.Div(4);
		Assert.Equal(6, p.Get());
		Assert.True(p.CheckHack());
	}

	[Fact]
	public void OperatorsGiveTheIntResult()
	{
		ProtectedInt a = new ProtectedInt(12), b = new ProtectedInt(4);
		Assert.Equal(new[] { 16, 14, 14, 8, 16, 10, 48, 24, 24, 3, 6, 4 },
			new[] { a + b, 2 + a, a + 2, a - b, 20 - b, a - 2, a * b, 2 * a, a * 2, a / b, 24 / b, a / 3 });
	}

	[Fact]
	public void TamperedValueIsCaught()
	{
		var p = new ProtectedInt(5);
		typeof(ProtectedInt).GetField("myInt", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(p, 9);
		Assert.False(p.CheckHack());
		// Hack is static and shared, so it is cleared before each check that expects it to be set
		// again.
		ProtectedInt.Hack = false;
		Assert.All(new[] { p + p, 1 + p, p + 1, p - p, 1 - p, p - 1, p * p, 1 * p, p * 1, p / p, 1 / p, p / 1 }, r => Assert.Equal(-1, r));
		Assert.True(ProtectedInt.Hack);
		ProtectedInt.Hack = false;
		p.Set(1);
		// After tampering, Set(1) is expected to leave the altered 9 in place and to raise Hack.
		Assert.Equal(9, p.Get());
		Assert.True(ProtectedInt.Hack);
	}
}
