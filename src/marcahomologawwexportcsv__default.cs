/*
 * Builds and runs the SQL for one read-only query over the MarcaHomologa table and copies its rows
 * into caller buffers. getCursors exposes a single forward cursor whose definition is built lazily
 * into a static array of 48 parameter slots. getDynamicStatement unpacks 44 filter and sort values
 * and passes them to conditional_P00AW2. That method appends a WHERE condition for each active
 * filter and an ORDER BY for the chosen column. It returns the text together with flags marking
 * which of the 48 parameters the text leaves out. getResults copies the five fetched columns, in
 * SELECT order, into typed buffers.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Programs {
	/// <summary>
	/// Everything here is keyed by cursor index, and only index 0 is handled. Other indexes go to
	/// the base class for dynamic statements, and getResults writes nothing for them.
	/// </summary>
	public class marcahomologawwexportcsv__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Returns exactly one cursor, so index 0 is the cursor number that getResults and
		/// getDynamicStatement match on.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Must run first: def[0] below would throw NullReferenceException if def had not been
			// filled yet.
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])};
		}
		/// <summary>
		/// Static, so it is shared by every instance. It is built on first use and then reused.
		/// </summary>
		private static CursorDef[] def;
		/// <summary>
		/// Fills def with the single P00AW2 definition if it has not been built yet.
		/// </summary>
		private void cursorDefinitions()
		{
		// This null check makes the definition lazy; later calls to getCursors reuse the existing
		// array.
		if ( def == null )
		{
		 Object[] prmP00AW2;
		 // Parameters are listed in the exact order the conditions appear in conditional_P00AW2,
		 // one entry per condition. A name therefore repeats where several conditions share one
		 // value, such as the date value used by the <, =, > and >= forms. Position i here matches
		 // flag i in the array that method returns. The text sizes match the column reads in
		 // getResults: 8 for hora, 30 for usuario, 2 for homo and 15 for real.
		 prmP00AW2 = new Object[] {
		new ParDef("@lV77Marcahomologawwds_3_marcareal1",GXType.NVarChar,15,0) ,
		new ParDef("@lV77Marcahomologawwds_3_marcareal1",GXType.NVarChar,15,0) ,
		new ParDef("@lV78Marcahomologawwds_4_marcahomo1",GXType.NChar,2,0) ,
		new ParDef("@lV78Marcahomologawwds_4_marcahomo1",GXType.NChar,2,0) ,
		new ParDef("@lV79Marcahomologawwds_5_marcahomousuario1",GXType.NChar,30,0) ,
		new ParDef("@lV79Marcahomologawwds_5_marcahomousuario1",GXType.NChar,30,0) ,
		new ParDef("@AV80Marcahomologawwds_6_marcahomofecha1",GXType.Date,8,0) ,
		new ParDef("@AV80Marcahomologawwds_6_marcahomofecha1",GXType.Date,8,0) ,
		new ParDef("@AV80Marcahomologawwds_6_marcahomofecha1",GXType.Date,8,0) ,
		new ParDef("@AV80Marcahomologawwds_6_marcahomofecha1",GXType.Date,8,0) ,
		new ParDef("@AV81Marcahomologawwds_7_marcahomofecha_to1",GXType.Date,8,0) ,
		new ParDef("@lV82Marcahomologawwds_8_marcahomohora1",GXType.NChar,8,0) ,
		new ParDef("@lV82Marcahomologawwds_8_marcahomohora1",GXType.NChar,8,0) ,
		new ParDef("@lV86Marcahomologawwds_12_marcareal2",GXType.NVarChar,15,0) ,
		new ParDef("@lV86Marcahomologawwds_12_marcareal2",GXType.NVarChar,15,0) ,
		new ParDef("@lV87Marcahomologawwds_13_marcahomo2",GXType.NChar,2,0) ,
		new ParDef("@lV87Marcahomologawwds_13_marcahomo2",GXType.NChar,2,0) ,
		new ParDef("@lV88Marcahomologawwds_14_marcahomousuario2",GXType.NChar,30,0) ,
		new ParDef("@lV88Marcahomologawwds_14_marcahomousuario2",GXType.NChar,30,0) ,
		new ParDef("@AV89Marcahomologawwds_15_marcahomofecha2",GXType.Date,8,0) ,
		new ParDef("@AV89Marcahomologawwds_15_marcahomofecha2",GXType.Date,8,0) ,
		new ParDef("@AV89Marcahomologawwds_15_marcahomofecha2",GXType.Date,8,0) ,
		new ParDef("@AV89Marcahomologawwds_15_marcahomofecha2",GXType.Date,8,0) ,
		new ParDef("@AV90Marcahomologawwds_16_marcahomofecha_to2",GXType.Date,8,0) ,
		new ParDef("@lV91Marcahomologawwds_17_marcahomohora2",GXType.NChar,8,0) ,
		new ParDef("@lV91Marcahomologawwds_17_marcahomohora2",GXType.NChar,8,0) ,
		new ParDef("@lV95Marcahomologawwds_21_marcareal3",GXType.NVarChar,15,0) ,
		new ParDef("@lV95Marcahomologawwds_21_marcareal3",GXType.NVarChar,15,0) ,
		new ParDef("@lV96Marcahomologawwds_22_marcahomo3",GXType.NChar,2,0) ,
		new ParDef("@lV96Marcahomologawwds_22_marcahomo3",GXType.NChar,2,0) ,
		new ParDef("@lV97Marcahomologawwds_23_marcahomousuario3",GXType.NChar,30,0) ,
		new ParDef("@lV97Marcahomologawwds_23_marcahomousuario3",GXType.NChar,30,0) ,
		new ParDef("@AV98Marcahomologawwds_24_marcahomofecha3",GXType.Date,8,0) ,
		new ParDef("@AV98Marcahomologawwds_24_marcahomofecha3",GXType.Date,8,0) ,
		new ParDef("@AV98Marcahomologawwds_24_marcahomofecha3",GXType.Date,8,0) ,
		new ParDef("@AV98Marcahomologawwds_24_marcahomofecha3",GXType.Date,8,0) ,
		new ParDef("@AV99Marcahomologawwds_25_marcahomofecha_to3",GXType.Date,8,0) ,
		new ParDef("@lV100Marcahomologawwds_26_marcahomohora3",GXType.NChar,8,0) ,
		new ParDef("@lV100Marcahomologawwds_26_marcahomohora3",GXType.NChar,8,0) ,
		new ParDef("@lV101Marcahomologawwds_27_tfmarcareal",GXType.NVarChar,15,0) ,
		new ParDef("@AV102Marcahomologawwds_28_tfmarcareal_sel",GXType.NVarChar,15,0) ,
		new ParDef("@AV104Marcahomologawwds_30_tfmarcahomo_sel",GXType.NChar,2,0) ,
		new ParDef("@lV105Marcahomologawwds_31_tfmarcahomousuario",GXType.NChar,30,0) ,
		new ParDef("@AV106Marcahomologawwds_32_tfmarcahomousuario_sel",GXType.NChar,30,0) ,
		new ParDef("@AV107Marcahomologawwds_33_tfmarcahomofecha",GXType.Date,8,0) ,
		new ParDef("@AV108Marcahomologawwds_34_tfmarcahomofecha_to",GXType.Date,8,0) ,
		new ParDef("@lV109Marcahomologawwds_35_tfmarcahomohora",GXType.NChar,8,0) ,
		new ParDef("@AV110Marcahomologawwds_36_tfmarcahomohora_sel",GXType.NChar,8,0)
		};
		 // This is the one cursor definition. Its statement text is built at run time by
		 // conditional_P00AW2 through getDynamicStatement, and prmP00AW2 is the full 48-entry
		 // parameter list that the returned flags index into.
		 def= new CursorDef[] {
		 new CursorDef("P00AW2", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AW2, 100,GxCacheFrequency.OFF,true,false )
		 };
		}
		}
		/// <summary>
		/// Copies the current row of the given cursor into caller-owned buffers, writing only for
		/// cursor 0.
		/// </summary>
		public void getResults( int cursor ,
				IFieldGetter rslt ,
				Object[] buf )
		{
			switch ( cursor )
			{
				// Columns are read in the SELECT order of conditional_P00AW2: 1 MarcaHomoHora, 2
				// MarcaHomoFecha, 3 MarcaHomoUsuario, 4 MarcaHomo, 5 MarcaReal. Each value goes
				// into slot 0 of a one-element array at an even buffer index, and its null flag
				// goes to the next odd index. MarcaReal at buf[8] has no null flag. The caller
				// must supply at least nine arrays of these element types, or the casts throw.
				case 0:
					((String[]) buf[0])[0] = rslt.getString(1, 8);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDate(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((String[]) buf[4])[0] = rslt.getString(3, 30);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((String[]) buf[6])[0] = rslt.getString(4, 2);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((String[]) buf[8])[0] = rslt.getVarchar(5);
					break;
			}
		}
		/// <summary>
		/// Returns the run-time statement for a cursor. For cursor 0 the constraint values are cast
		/// by position, so the caller must pack them in the exact parameter order of
		/// conditional_P00AW2. A wrong type throws InvalidCastException, and a null in a short,
		/// bool or DateTime slot throws NullReferenceException on unboxing.
		/// </summary>
		public override Object[] getDynamicStatement( int cursor ,
				IGxContext context ,
				Object [] dynConstraints )
		{
			switch ( cursor )
			{
				case 0 :
					// Each column-title pair arrives with the selected value first, then the free
					// text; for example, index 26 is tfmarcareal_sel and 27 is tfmarcareal. Slots
					// 42 and 43 carry the sort column number and the descending flag.
					return conditional_P00AW2(context,(String)dynConstraints[0] , (short)dynConstraints[1] , (String)dynConstraints[2] , (String)dynConstraints[3] , (String)dynConstraints[4] , (DateTime)dynConstraints[5] , (DateTime)dynConstraints[6] , (String)dynConstraints[7] , (bool)dynConstraints[8] , (String)dynConstraints[9] , (short)dynConstraints[10] , (String)dynConstraints[11] , (String)dynConstraints[12] , (String)dynConstraints[13] , (DateTime)dynConstraints[14] , (DateTime)dynConstraints[15] , (String)dynConstraints[16] , (bool)dynConstraints[17] , (String)dynConstraints[18] , (short)dynConstraints[19] , (String)dynConstraints[20] , (String)dynConstraints[21] , (String)dynConstraints[22] , (DateTime)dynConstraints[23] , (DateTime)dynConstraints[24] , (String)dynConstraints[25] , (String)dynConstraints[26] , (String)dynConstraints[27] , (String)dynConstraints[28] , (String)dynConstraints[29] , (String)dynConstraints[30] , (String)dynConstraints[31] , (DateTime)dynConstraints[32] , (DateTime)dynConstraints[33] , (String)dynConstraints[34] , (String)dynConstraints[35] , (String)dynConstraints[36] , (String)dynConstraints[37] , (String)dynConstraints[38] , (DateTime)dynConstraints[39] , (String)dynConstraints[40] , (String)dynConstraints[41] , (short)dynConstraints[42] , (bool)dynConstraints[43] );
			}
			// Any cursor other than 0 falls back to the base helper.
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}
		/// <summary>
		/// Builds the SELECT text and returns it with a 48-entry flag array. The filters come from
		/// three dynamic slots, each with a selector naming a column, an operator choosing the
		/// comparison and a value. Further filters come from the column titles, and the last two
		/// values set the sort. A text value that is blank after RTrim, or a date equal to
		/// DateTime.MinValue, counts as no filter, and its condition is left out.
		/// </summary>
		protected Object[] conditional_P00AW2(IGxContext context, String AV75Marcahomologawwds_1_dynamicfiltersselector1, short AV76Marcahomologawwds_2_dynamicfiltersoperator1, String AV77Marcahomologawwds_3_marcareal1, String AV78Marcahomologawwds_4_marcahomo1, String AV79Marcahomologawwds_5_marcahomousuario1, DateTime AV80Marcahomologawwds_6_marcahomofecha1, DateTime AV81Marcahomologawwds_7_marcahomofecha_to1, String AV82Marcahomologawwds_8_marcahomohora1, bool AV83Marcahomologawwds_9_dynamicfiltersenabled2, String AV84Marcahomologawwds_10_dynamicfiltersselector2, short AV85Marcahomologawwds_11_dynamicfiltersoperator2, String AV86Marcahomologawwds_12_marcareal2, String AV87Marcahomologawwds_13_marcahomo2, String AV88Marcahomologawwds_14_marcahomousuario2, DateTime AV89Marcahomologawwds_15_marcahomofecha2, DateTime AV90Marcahomologawwds_16_marcahomofecha_to2, String AV91Marcahomologawwds_17_marcahomohora2, bool AV92Marcahomologawwds_18_dynamicfiltersenabled3, String AV93Marcahomologawwds_19_dynamicfiltersselector3, short AV94Marcahomologawwds_20_dynamicfiltersoperator3, String AV95Marcahomologawwds_21_marcareal3, String AV96Marcahomologawwds_22_marcahomo3, String AV97Marcahomologawwds_23_marcahomousuario3, DateTime AV98Marcahomologawwds_24_marcahomofecha3, DateTime AV99Marcahomologawwds_25_marcahomofecha_to3, String AV100Marcahomologawwds_26_marcahomohora3, String AV102Marcahomologawwds_28_tfmarcareal_sel, String AV101Marcahomologawwds_27_tfmarcareal, String AV104Marcahomologawwds_30_tfmarcahomo_sel, String AV103Marcahomologawwds_29_tfmarcahomo, String AV106Marcahomologawwds_32_tfmarcahomousuario_sel, String AV105Marcahomologawwds_31_tfmarcahomousuario, DateTime AV107Marcahomologawwds_33_tfmarcahomofecha, DateTime AV108Marcahomologawwds_34_tfmarcahomofecha_to, String AV110Marcahomologawwds_36_tfmarcahomohora_sel, String AV109Marcahomologawwds_35_tfmarcahomohora, String A1023MarcaReal, String A1024MarcaHomo, String A1030MarcaHomoUsuario, DateTime A1031MarcaHomoFecha, String A1032MarcaHomoHora, String A1021MarcaNombre, short AV29OrderedBy, bool AV30OrderedDsc )
		{
			// Collects the condition fragments through the base class's AddWhere. The whole
			// builder is appended after the FROM clause in one step further down.
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			String scmdbuf;
			// Holds one flag per entry in prmP00AW2, in the same order. A flag left at 0 means the
			// condition using that parameter was added, and 1 means it was left out. Each else
			// branch below sets one index, so adding or removing a condition also means changing
			// this size, the indexes and the parameter list.
			var GXv_int1 = new short[48];
			Object[] GXv_Object2 = new Object[2];
			// The column order here fixes the column numbers read by getResults; changing it means
			// changing those reads too.
			scmdbuf = "SELECT [MarcaHomoHora], [MarcaHomoFecha], [MarcaHomoUsuario], [MarcaHomo], [MarcaReal] FROM [MarcaHomologa]";
			// The first dynamic slot has no enabled flag, so it applies whenever its selector,
			// operator and value match. For text columns, operator 0 uses like with the parameter
			// as given, and operator 1 prefixes '%' so any leading text matches. Example: selector
			// "MARCAREAL", operator 1 and value "AB  " pass the RTrim check. This condition is
			// skipped and sets flag 0 to 1, while the next one is added and leaves flag 1 at 0.
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAREAL") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV77Marcahomologawwds_3_marcareal1)) ) )
			{
				AddWhere(sWhereString, "([MarcaReal] like @lV77Marcahomologawwds_3_marcareal1)");
			}
			else
			{
				GXv_int1[0] = 1;
			}
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAREAL") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV77Marcahomologawwds_3_marcareal1)) ) )
			{
				AddWhere(sWhereString, "([MarcaReal] like '%' + @lV77Marcahomologawwds_3_marcareal1)");
			}
			else
			{
				GXv_int1[1] = 1;
			}
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAHOMO") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV78Marcahomologawwds_4_marcahomo1)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomo] like @lV78Marcahomologawwds_4_marcahomo1)");
			}
			else
			{
				GXv_int1[2] = 1;
			}
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAHOMO") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV78Marcahomologawwds_4_marcahomo1)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomo] like '%' + @lV78Marcahomologawwds_4_marcahomo1)");
			}
			else
			{
				GXv_int1[3] = 1;
			}
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAHOMOUSUARIO") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV79Marcahomologawwds_5_marcahomousuario1)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoUsuario] like @lV79Marcahomologawwds_5_marcahomousuario1)");
			}
			else
			{
				GXv_int1[4] = 1;
			}
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAHOMOUSUARIO") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV79Marcahomologawwds_5_marcahomousuario1)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoUsuario] like '%' + @lV79Marcahomologawwds_5_marcahomousuario1)");
			}
			else
			{
				GXv_int1[5] = 1;
			}
			// Date comparisons on MarcaHomoFecha use operator 0 for <, 1 for =, 2 for > and 3 for
			// a range. DateTime.MinValue means no date was entered and suppresses the condition.
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAHOMOFECHA") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 0 ) && ! ( (DateTime.MinValue==AV80Marcahomologawwds_6_marcahomofecha1) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] < @AV80Marcahomologawwds_6_marcahomofecha1)");
			}
			else
			{
				GXv_int1[6] = 1;
			}
			// Operator 1 is an exact date match. The same parameter serves all four single-date
			// forms, which is why it appears at four positions in prmP00AW2.
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAHOMOFECHA") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 1 ) && ! ( (DateTime.MinValue==AV80Marcahomologawwds_6_marcahomofecha1) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] = @AV80Marcahomologawwds_6_marcahomofecha1)");
			}
			else
			{
				GXv_int1[7] = 1;
			}
			// Operator 2 excludes the boundary date itself, unlike the inclusive lower bound of
			// operator 3.
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAHOMOFECHA") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 2 ) && ! ( (DateTime.MinValue==AV80Marcahomologawwds_6_marcahomofecha1) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] > @AV80Marcahomologawwds_6_marcahomofecha1)");
			}
			else
			{
				GXv_int1[8] = 1;
			}
			// Operator 3 builds its range from two independent checks: this one adds the lower
			// bound from the date value, and the next adds the upper bound from the to date. If
			// only one is set, the range is open on the other side. Example: with the from date
			// set and the to date left at MinValue, only >= is added and flag 10 is set to 1.
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAHOMOFECHA") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 3 ) && ! ( (DateTime.MinValue==AV80Marcahomologawwds_6_marcahomofecha1) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] >= @AV80Marcahomologawwds_6_marcahomofecha1)");
			}
			else
			{
				GXv_int1[9] = 1;
			}
			// The upper bound uses its own parameter, which prmP00AW2 lists once.
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAHOMOFECHA") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 3 ) && ! ( (DateTime.MinValue==AV81Marcahomologawwds_7_marcahomofecha_to1) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] <= @AV81Marcahomologawwds_7_marcahomofecha_to1)");
			}
			else
			{
				GXv_int1[10] = 1;
			}
			// MarcaHomoHora is filtered as text with like, the same way as the string columns, not
			// as a time value.
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAHOMOHORA") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV82Marcahomologawwds_8_marcahomohora1)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoHora] like @lV82Marcahomologawwds_8_marcahomohora1)");
			}
			else
			{
				GXv_int1[11] = 1;
			}
			if ( ( StringUtil.StrCmp(AV75Marcahomologawwds_1_dynamicfiltersselector1, "MARCAHOMOHORA") == 0 ) && ( AV76Marcahomologawwds_2_dynamicfiltersoperator1 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV82Marcahomologawwds_8_marcahomohora1)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoHora] like '%' + @lV82Marcahomologawwds_8_marcahomohora1)");
			}
			else
			{
				GXv_int1[12] = 1;
			}
			// Slots 2 and 3 repeat the rules of slot 1, but each condition also needs the slot's
			// enabled flag. When that flag is false, all 13 of the slot's conditions are skipped,
			// and flags 13 to 25 are set whatever the selector or value. Slots may target the same
			// column, and each adds its own condition.
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAREAL") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV86Marcahomologawwds_12_marcareal2)) ) )
			{
				AddWhere(sWhereString, "([MarcaReal] like @lV86Marcahomologawwds_12_marcareal2)");
			}
			else
			{
				GXv_int1[13] = 1;
			}
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAREAL") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV86Marcahomologawwds_12_marcareal2)) ) )
			{
				AddWhere(sWhereString, "([MarcaReal] like '%' + @lV86Marcahomologawwds_12_marcareal2)");
			}
			else
			{
				GXv_int1[14] = 1;
			}
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAHOMO") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV87Marcahomologawwds_13_marcahomo2)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomo] like @lV87Marcahomologawwds_13_marcahomo2)");
			}
			else
			{
				GXv_int1[15] = 1;
			}
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAHOMO") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV87Marcahomologawwds_13_marcahomo2)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomo] like '%' + @lV87Marcahomologawwds_13_marcahomo2)");
			}
			else
			{
				GXv_int1[16] = 1;
			}
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAHOMOUSUARIO") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV88Marcahomologawwds_14_marcahomousuario2)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoUsuario] like @lV88Marcahomologawwds_14_marcahomousuario2)");
			}
			else
			{
				GXv_int1[17] = 1;
			}
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAHOMOUSUARIO") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV88Marcahomologawwds_14_marcahomousuario2)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoUsuario] like '%' + @lV88Marcahomologawwds_14_marcahomousuario2)");
			}
			else
			{
				GXv_int1[18] = 1;
			}
			// Slot 2's date conditions mirror slot 1 and use flags 19 to 23. Their parameters are
			// separate from slot 1's, so both slots can filter the date with different values at
			// once.
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAHOMOFECHA") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 0 ) && ! ( (DateTime.MinValue==AV89Marcahomologawwds_15_marcahomofecha2) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] < @AV89Marcahomologawwds_15_marcahomofecha2)");
			}
			else
			{
				GXv_int1[19] = 1;
			}
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAHOMOFECHA") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 1 ) && ! ( (DateTime.MinValue==AV89Marcahomologawwds_15_marcahomofecha2) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] = @AV89Marcahomologawwds_15_marcahomofecha2)");
			}
			else
			{
				GXv_int1[20] = 1;
			}
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAHOMOFECHA") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 2 ) && ! ( (DateTime.MinValue==AV89Marcahomologawwds_15_marcahomofecha2) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] > @AV89Marcahomologawwds_15_marcahomofecha2)");
			}
			else
			{
				GXv_int1[21] = 1;
			}
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAHOMOFECHA") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 3 ) && ! ( (DateTime.MinValue==AV89Marcahomologawwds_15_marcahomofecha2) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] >= @AV89Marcahomologawwds_15_marcahomofecha2)");
			}
			else
			{
				GXv_int1[22] = 1;
			}
			// This is the upper bound of slot 2's range and is independent of its lower bound.
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAHOMOFECHA") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 3 ) && ! ( (DateTime.MinValue==AV90Marcahomologawwds_16_marcahomofecha_to2) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] <= @AV90Marcahomologawwds_16_marcahomofecha_to2)");
			}
			else
			{
				GXv_int1[23] = 1;
			}
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAHOMOHORA") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV91Marcahomologawwds_17_marcahomohora2)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoHora] like @lV91Marcahomologawwds_17_marcahomohora2)");
			}
			else
			{
				GXv_int1[24] = 1;
			}
			if ( AV83Marcahomologawwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV84Marcahomologawwds_10_dynamicfiltersselector2, "MARCAHOMOHORA") == 0 ) && ( AV85Marcahomologawwds_11_dynamicfiltersoperator2 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV91Marcahomologawwds_17_marcahomohora2)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoHora] like '%' + @lV91Marcahomologawwds_17_marcahomohora2)");
			}
			else
			{
				GXv_int1[25] = 1;
			}
			// The third slot, with flags 26 to 38, has the same structure, gated by its own
			// enabled flag.
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAREAL") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV95Marcahomologawwds_21_marcareal3)) ) )
			{
				AddWhere(sWhereString, "([MarcaReal] like @lV95Marcahomologawwds_21_marcareal3)");
			}
			else
			{
				GXv_int1[26] = 1;
			}
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAREAL") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV95Marcahomologawwds_21_marcareal3)) ) )
			{
				AddWhere(sWhereString, "([MarcaReal] like '%' + @lV95Marcahomologawwds_21_marcareal3)");
			}
			else
			{
				GXv_int1[27] = 1;
			}
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAHOMO") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV96Marcahomologawwds_22_marcahomo3)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomo] like @lV96Marcahomologawwds_22_marcahomo3)");
			}
			else
			{
				GXv_int1[28] = 1;
			}
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAHOMO") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV96Marcahomologawwds_22_marcahomo3)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomo] like '%' + @lV96Marcahomologawwds_22_marcahomo3)");
			}
			else
			{
				GXv_int1[29] = 1;
			}
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAHOMOUSUARIO") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV97Marcahomologawwds_23_marcahomousuario3)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoUsuario] like @lV97Marcahomologawwds_23_marcahomousuario3)");
			}
			else
			{
				GXv_int1[30] = 1;
			}
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAHOMOUSUARIO") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV97Marcahomologawwds_23_marcahomousuario3)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoUsuario] like '%' + @lV97Marcahomologawwds_23_marcahomousuario3)");
			}
			else
			{
				GXv_int1[31] = 1;
			}
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAHOMOFECHA") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 0 ) && ! ( (DateTime.MinValue==AV98Marcahomologawwds_24_marcahomofecha3) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] < @AV98Marcahomologawwds_24_marcahomofecha3)");
			}
			else
			{
				GXv_int1[32] = 1;
			}
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAHOMOFECHA") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 1 ) && ! ( (DateTime.MinValue==AV98Marcahomologawwds_24_marcahomofecha3) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] = @AV98Marcahomologawwds_24_marcahomofecha3)");
			}
			else
			{
				GXv_int1[33] = 1;
			}
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAHOMOFECHA") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 2 ) && ! ( (DateTime.MinValue==AV98Marcahomologawwds_24_marcahomofecha3) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] > @AV98Marcahomologawwds_24_marcahomofecha3)");
			}
			else
			{
				GXv_int1[34] = 1;
			}
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAHOMOFECHA") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 3 ) && ! ( (DateTime.MinValue==AV98Marcahomologawwds_24_marcahomofecha3) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] >= @AV98Marcahomologawwds_24_marcahomofecha3)");
			}
			else
			{
				GXv_int1[35] = 1;
			}
			// This is the upper bound of slot 3's range, flag 36.
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAHOMOFECHA") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 3 ) && ! ( (DateTime.MinValue==AV99Marcahomologawwds_25_marcahomofecha_to3) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] <= @AV99Marcahomologawwds_25_marcahomofecha_to3)");
			}
			else
			{
				GXv_int1[36] = 1;
			}
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAHOMOHORA") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV100Marcahomologawwds_26_marcahomohora3)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoHora] like @lV100Marcahomologawwds_26_marcahomohora3)");
			}
			else
			{
				GXv_int1[37] = 1;
			}
			if ( AV92Marcahomologawwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV93Marcahomologawwds_19_dynamicfiltersselector3, "MARCAHOMOHORA") == 0 ) && ( AV94Marcahomologawwds_20_dynamicfiltersoperator3 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV100Marcahomologawwds_26_marcahomohora3)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoHora] like '%' + @lV100Marcahomologawwds_26_marcahomohora3)");
			}
			else
			{
				GXv_int1[38] = 1;
			}
			// The column-title filter for MarcaReal lets a selected exact value win. The like
			// condition is added only when the selected value is blank and the typed text is not;
			// otherwise the equality below is used. So at most one of flags 39 and 40 stays 0, and
			// both are set when both inputs are blank.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV102Marcahomologawwds_28_tfmarcareal_sel)) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV101Marcahomologawwds_27_tfmarcareal)) ) )
			{
				AddWhere(sWhereString, "([MarcaReal] like @lV101Marcahomologawwds_27_tfmarcareal)");
			}
			else
			{
				GXv_int1[39] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV102Marcahomologawwds_28_tfmarcareal_sel)) )
			{
				AddWhere(sWhereString, "([MarcaReal] = @AV102Marcahomologawwds_28_tfmarcareal_sel)");
			}
			else
			{
				GXv_int1[40] = 1;
			}
			// MarcaHomo gets only an equality condition from its selected value; no like form is
			// built for this column.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV104Marcahomologawwds_30_tfmarcahomo_sel)) )
			{
				AddWhere(sWhereString, "([MarcaHomo] = @AV104Marcahomologawwds_30_tfmarcahomo_sel)");
			}
			else
			{
				GXv_int1[41] = 1;
			}
			// MarcaHomoUsuario follows the same rule as MarcaReal, where the selected value wins,
			// using flags 42 and 43.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV106Marcahomologawwds_32_tfmarcahomousuario_sel)) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV105Marcahomologawwds_31_tfmarcahomousuario)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoUsuario] like @lV105Marcahomologawwds_31_tfmarcahomousuario)");
			}
			else
			{
				GXv_int1[42] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV106Marcahomologawwds_32_tfmarcahomousuario_sel)) )
			{
				AddWhere(sWhereString, "([MarcaHomoUsuario] = @AV106Marcahomologawwds_32_tfmarcahomousuario_sel)");
			}
			else
			{
				GXv_int1[43] = 1;
			}
			// The title date bounds are independent and inclusive, with >= and <=, and each is
			// skipped when it is MinValue. They can be added alongside any date conditions from
			// the dynamic slots.
			if ( ! (DateTime.MinValue==AV107Marcahomologawwds_33_tfmarcahomofecha) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] >= @AV107Marcahomologawwds_33_tfmarcahomofecha)");
			}
			else
			{
				GXv_int1[44] = 1;
			}
			// This is the upper title bound, flag 45.
			if ( ! (DateTime.MinValue==AV108Marcahomologawwds_34_tfmarcahomofecha_to) )
			{
				AddWhere(sWhereString, "([MarcaHomoFecha] <= @AV108Marcahomologawwds_34_tfmarcahomofecha_to)");
			}
			else
			{
				GXv_int1[45] = 1;
			}
			// MarcaHomoHora follows the same rule, where the selected value wins, using flags 46
			// and 47. Flag 47 is the last index of the 48-entry array.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV110Marcahomologawwds_36_tfmarcahomohora_sel)) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV109Marcahomologawwds_35_tfmarcahomohora)) ) )
			{
				AddWhere(sWhereString, "([MarcaHomoHora] like @lV109Marcahomologawwds_35_tfmarcahomohora)");
			}
			else
			{
				GXv_int1[46] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV110Marcahomologawwds_36_tfmarcahomohora_sel)) )
			{
				AddWhere(sWhereString, "([MarcaHomoHora] = @AV110Marcahomologawwds_36_tfmarcahomohora_sel)");
			}
			else
			{
				GXv_int1[47] = 1;
			}
			// The builder's text goes after the base SELECT and before any ORDER BY, as SQL
			// requires.
			scmdbuf += sWhereString;
			// Sort column numbers are 1 MarcaHomo, 2 MarcaReal, 3 MarcaHomoUsuario, 4
			// MarcaHomoFecha and 5 MarcaHomoHora, and the descending flag adds DESC. Any other
			// number, such as 0, adds no ORDER BY and leaves row order to the database.
			if ( ( AV29OrderedBy == 1 ) && ! AV30OrderedDsc )
			{
				scmdbuf += " ORDER BY [MarcaHomo]";
			}
			else if ( ( AV29OrderedBy == 1 ) && ( AV30OrderedDsc ) )
			{
				scmdbuf += " ORDER BY [MarcaHomo] DESC";
			}
			else if ( ( AV29OrderedBy == 2 ) && ! AV30OrderedDsc )
			{
				scmdbuf += " ORDER BY [MarcaReal]";
			}
			else if ( ( AV29OrderedBy == 2 ) && ( AV30OrderedDsc ) )
			{
				scmdbuf += " ORDER BY [MarcaReal] DESC";
			}
			else if ( ( AV29OrderedBy == 3 ) && ! AV30OrderedDsc )
			{
				scmdbuf += " ORDER BY [MarcaHomoUsuario]";
			}
			else if ( ( AV29OrderedBy == 3 ) && ( AV30OrderedDsc ) )
			{
				scmdbuf += " ORDER BY [MarcaHomoUsuario] DESC";
			}
			else if ( ( AV29OrderedBy == 4 ) && ! AV30OrderedDsc )
			{
				scmdbuf += " ORDER BY [MarcaHomoFecha]";
			}
			else if ( ( AV29OrderedBy == 4 ) && ( AV30OrderedDsc ) )
			{
				scmdbuf += " ORDER BY [MarcaHomoFecha] DESC";
			}
			else if ( ( AV29OrderedBy == 5 ) && ! AV30OrderedDsc )
			{
				scmdbuf += " ORDER BY [MarcaHomoHora]";
			}
			else if ( ( AV29OrderedBy == 5 ) && ( AV30OrderedDsc ) )
			{
				scmdbuf += " ORDER BY [MarcaHomoHora] DESC";
			}
			// The caller reads slot 0 as the SQL text and slot 1 as the flag array.
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			// The text builder, flags and result array are locals created on each call, so calls
			// with different inputs share no state here. Only the static def is shared.
			return GXv_Object2 ;
		}
	}
}
