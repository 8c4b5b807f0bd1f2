// Stand-in for the Unity engine: only the members of UnityEngine that src/ calls
// (Random.Range, Mathf, Color), so the data layer builds and runs outside Unity.
namespace UnityEngine
{
	public static class Random
	{
		private static System.Random generator = new System.Random();
		
		/// <summary>
		/// Random int from min up to max, max left out; Range(0, 0) gives 0.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}
	
	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)System.Math.Round(f);
		}
		
		public static int Max(int a, int b)
		{
			return System.Math.Max(a, b);
		}
		
		public static int Min(int a, int b)
		{
			return System.Math.Min(a, b);
		}
		
		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : (value > max ? max : value);
		}
	}
	
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
		
		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
