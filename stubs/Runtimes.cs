// Plain stand-in of Unity's script runtimes: the Boo.Lang and UnityScript.Lang members the game calls.
using System.Collections;

namespace Boo.Lang
{
	public class Hash : Hashtable
	{
	}
}

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
		public Array(params object[] items) : base(items)
		{
		}

		public int length => Count;
	}
}
