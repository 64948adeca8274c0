/*
 * Holds the 15 paylines as static arrays of five cell indices, one cell per reel, and returns one
 * of them by zero-based number. Cells 3k to 3k+2 belong to reel k, so index / 3 gives the reel and
 * index % 3 gives the row.
 */
using UnityEngine;

public class LinesArray : MonoBehaviour {
	public static int[] Line_1;
	public static int[] Line_2;
	public static int[] Line_3;
	public static int[] Line_4;
	public static int[] Line_5;
	public static int[] Line_6;
	public static int[] Line_7;
	public static int[] Line_8;
	public static int[] Line_9;
	public static int[] Line_10;
	public static int[] Line_11;
	public static int[] Line_12;
	public static int[] Line_13;
	public static int[] Line_14;
	public static int[] Line_15;

	// Use this for initialization
	void Start ()
	{
		// The arrays exist only after this Start has run. Until then every Line_ field, and so
		// every lookup, is null.
		Line_1=new int[5]{1,4,7,10,13};
		Line_2=new int[5]{0,3,6,9,12};
		Line_3=new int[5]{2,5,8,11,14};
		// Rows read as 0,1,2,1,0 across the five reels, a V shape. Line_1 keeps row 1 on every
		// reel.
		Line_4=new int[5]{0,4,8,10,12};
		Line_5=new int[5]{2,4,6,10,14};
		Line_6=new int[5]{1,3,7,11,13};
		Line_7=new int[5]{1,5,7,9,13};
		Line_8=new int[5]{0,3,7,11,14};
		Line_9=new int[5]{2,5,7,9,12};
		Line_10=new int[5]{1,3,6,9,13};
		Line_11=new int[5]{1,5,8,11,13};
		Line_12=new int[5]{0,4,7,10,12};
		Line_13=new int[5]{2,4,7,10,14};
		Line_14=new int[5]{0,4,6,10,12};
		Line_15=new int[5]{2,4,8,10,14};
	}

	/// <summary>
	/// Maps 0 to Line_1 and so on up to 14 to Line_15. Any number outside 0 to 14 returns null, so
	/// callers must check for it.
	/// </summary>
	public static int[] GetLineNoFunction(int x)
	{
		if (x==0)
		{
			return Line_1;
		}
		else if (x==1)
		{
			return Line_2;
		}
		else if (x==2)
		{
			return Line_3;
		}
		else if (x==3)
		{
			return Line_4;
		}
		else if (x==4)
		{
			return Line_5;
		}
		else if (x==5)
		{
			return Line_6;
		}
		else if (x==6)
		{
			return Line_7;
		}
		else if (x==7)
		{
			return Line_8;
		}
		else if (x==8)
		{
			return Line_9;
		}
		else if (x==9)
		{
			return Line_10;
		}
		else if (x==10)
		{
			return Line_11;
		}
		else if (x==11)
		{
			return Line_12;
		}
		else if (x==12)
		{
			return Line_13;
		}
		else if (x==13)
		{
			return Line_14;
		}
		else if (x==14)
		{
			return Line_15;
		}
		return null;
	}
}
