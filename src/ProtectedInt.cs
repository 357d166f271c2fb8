/*
 * Keeps an integer together with a shadow copy shifted by the shared static offset, so that
 * tampering with one copy in memory can be spotted. Every setter and arithmetic method updates
 * both copies. Set and the operators first check that the shadow minus offset still equals the
 * value. When it does not, they raise the static Hack flag, and the operators return -1 instead of
 * a result.
 */
using UnityEngine;

public class ProtectedInt : MonoBehaviour {
	

	/// <summary>
	/// Shared by every instance, so changing it after values are stored makes the checks on all
	/// existing instances fail.
	/// </summary>
	public static int offset = 10 ;

	int myInt;
	
	
	/// <summary>
	/// Shadow copy that always holds myInt + offset, for example 25 when myInt is 15 and offset is
	/// 10.
	/// </summary>
	int myIntEx;
	
	
	/// <summary>
	/// Set by Set and by the operators when a pair disagrees; nothing in this class clears it.
	/// </summary>
	public static bool Hack;

	
	
	public ProtectedInt()
	{
		
		myInt = 0;
		myIntEx = offset;
		
		
	}
	public ProtectedInt(int c)
	{
		myInt  = c;
		myIntEx = c + offset;
		
		
	}
	/// <summary>
	/// Writes the new value only if the current pair still agrees; otherwise it leaves both copies
	/// untouched and flags Hack.
	/// </summary>
	public void Set(int c)
	{
		if(myInt == myIntEx-offset)
		{
			myInt = c;
			myIntEx = c + offset;
			
		}
		else
		{
			Hack = true;
		}
	}
	
	
	
	/// <summary>
	/// Returns true when the pair is consistent, despite the name.
	/// </summary>
	public bool CheckHack()
	{
		if(myInt == myIntEx-offset)	
		{
			
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Applies the same test to a value and shadow pair passed in, such as Get() and GetNativeEx()
	/// read earlier.
	/// </summary>
	public bool CheckHack(int a,int aEX)
	{
		if(a == aEX-offset)	
		{
			
			return true;
		}
		return false;
	}
	
	public int Get()  
	{
		return myInt;
	}
	
	public int GetNativeEx()  //usedwith CheckHack(a,aEX)
	{
		return  myIntEx;
	}
	
	public int GetEx()
	{
		return myIntEx-offset;
	}
	
	
	/// <summary>
	/// Adds to both copies without checking first, so a mismatch that already exists carries
	/// through unchanged.
	/// </summary>
	public void Add(int c)
	{
		
		
		myInt  += c;
		myIntEx += c;
	}
	public void Sub(int c)
	{
		myInt  -= c;
		myIntEx -= c;
		
	}
	public void Mul(int c)
	{
		myInt = myInt * c;
		// Removes the offset before scaling and adds it back afterwards: with shadow 13 and offset
		// 10, multiplying by 4 gives 3 * 4 + 10 = 22.
		myIntEx = (myIntEx-offset) * c + offset;
		
	}
	public void Div(int c)
	{
		// A c of zero throws DivideByZeroException before either copy changes.
		myInt = myInt / c;
		myIntEx = (myIntEx-offset) / c + offset;
		
	}
	
	
	public static int operator+ (ProtectedInt a, ProtectedInt c)
	{
		if(a.Get() == a.GetEx() && c.Get() == c.GetEx())
		{
			return a.Get() + c.Get();
		}
		else
		{
			Hack = true;
			return -1;
		}
	}
	public static int operator+ (int a, ProtectedInt c)
	{
		if(c.Get() == c.GetEx())
		{
			return a + c.Get();
		}
		else
		{
			Hack = true;
			return -1;
		}
	}
	public static int operator+ (ProtectedInt c, int a)
	{
		if(c.Get() == c.GetEx())
		{
			return a + c.Get();
		}
		else
		{
			Hack = true;
			return -1;
		}
	}
	
	public static int operator- (ProtectedInt a, ProtectedInt c)
	{
		if(a.Get() == a.GetEx() && c.Get() == c.GetEx())
		{
			return a.Get() - c.Get();
		}
		else
		{
			Hack = true;
			return -1;
		}
	}
	public static int operator- (int a, ProtectedInt c)
	{
		if(c.Get() == c.GetEx())
		{
			return a - c.Get();
		}
		else
		{
			Hack = true;
			return -1;
		}
	}
	public static int operator- (ProtectedInt c, int a)
	{
		if(c.Get() == c.GetEx())
		{
			return c.Get() - a;
		}
		else
		{
			Hack = true;
			return -1;
		}
	}
	
	public static int operator* (ProtectedInt a, ProtectedInt c)
	{
		if(a.Get() == a.GetEx() && c.Get() == c.GetEx())
		{
			return a.Get() * c.Get();
		}
		else
		{
			Hack = true;
			return -1;
		}
	}
	public static int operator* (int a, ProtectedInt c)
	{
		if(c.Get() == c.GetEx())
		{
			return a * c.Get();
		}
		else
		{
			Hack = true;
			return -1;
		}
	}
	public static int operator* (ProtectedInt c, int a)
	{
		if(c.Get() == c.GetEx())
		{
			return c.Get() * a;
		}
		else
		{
			Hack = true;
			return -1;
		}
	}
	
	public static int operator/ (ProtectedInt a, ProtectedInt c)
	{
		if(a.Get() == a.GetEx() && c.Get() == c.GetEx())
		{
			return a.Get() / c.Get();
		}
		else
		{
			Hack = true;
			return -1;
		}
	}
	public static int operator/ (int a, ProtectedInt c)
	{
		if(c.Get() == c.GetEx())
		{
			return a / c.Get();
		}
		else
		{
			Hack = true;
			return -1;
		}
	}
	public static int operator/ (ProtectedInt c, int a)
	{
		if(c.Get() == c.GetEx())
		{
			return c.Get() / a;
		}
		else
		{
			Hack = true;
			return -1;
		}
	}
	
}
