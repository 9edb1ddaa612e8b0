namespace Calvetix.GCMS
{
	// vCalc: the S_GCMS_CALC vector as the 32-bit build lays it out (first, last, end)
	internal unsafe struct S_GCMS_CALC_TABLE
	{
		public short nAdductSw;
		public int lAdductStartMass;
		public int lAdductEndMass;
		/// <summary>
		/// After nAdductSw come 2 padding bytes, so the ints sit at 4 and 8 and vCalc at 12, 24
		/// bytes in all.
		/// </summary>
		public fixed int vCalc[3];
	}
}
