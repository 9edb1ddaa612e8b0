/*
 * Holds one profile spectrum as parallel m/z and intensity arrays indexed by profile point.
 * CalcMzArray fills the m/z axis from the linear root-m/z coefficients and zeroes the intensities.
 * CalcSpectrum then zeroes the intensities again and lets TssReadProfile write the decoded points
 * through a callback. m_scanIndex stays -1 until CalcSpectrum succeeds, and that value decides
 * whether OutText_SpectrumMz prints any points.
 */
using System;

using NORLERO.TOFMS;

using System.Text;

namespace NORLERO.TssDataFile.Private
{
    internal class TssReadProfileMzSpectrum
    {
        //-------------------------------------------------//
        //
        // metohd
        //
        //    TssReadProfileMzSpectrum
        //
        //-------------------------------------------------//

        // 
        // private member
        // 
        #region member variable

        // spectrum array
        private double[]  m_mzArray;
        /// <summary>
        /// Both arrays can be longer than m_numPointsProfileTofIndex because they only ever grow;
        /// entries past that count are not maintained.
        /// </summary>
        private int[]     m_intensityArray;

        private int       m_numPointsProfileTofIndex;

        private int       m_scanIndex = -1;

        #endregion

        // 
        // public member method
        // 

        #region public method - getter method

        // SpectrumProfileInts
        public double[] MzArray
        {
            // Returns the whole backing array, so loops over it should be bounded by the profile
            // point count rather than by Length.
            get
            {
                return m_mzArray;
            }
        }
        
        #endregion

        #region public member method - create profile spectrum

        public void CalcMzArray( int    i_numPointsProfileTofIndex, 
                                 double i_indexToMzCoef,
                                 double i_indexToMzConst )
        {
            // Invalidates any earlier spectrum, because the arrays may be reallocated and the
            // intensities are cleared.
            m_scanIndex = -1;

            m_numPointsProfileTofIndex = i_numPointsProfileTofIndex;

            P_AllocateArrayIfNeed(m_numPointsProfileTofIndex);

            for (int iProfileTofIndex = 0; iProfileTofIndex < m_numPointsProfileTofIndex; iProfileTofIndex++)
            {
                // Same square-of-linear mapping as TssReadHeader.CalcMzFromIndexProfile: for
                // example, slope 0.001 and offset 2 give m/z 4 at index 0 and 9 at index 1000.
                double rootMz_d  = iProfileTofIndex * i_indexToMzCoef + i_indexToMzConst;
                double mz_d      = rootMz_d * rootMz_d;

                m_mzArray[iProfileTofIndex] = mz_d;
                m_intensityArray[iProfileTofIndex] = 0;
            }
        }

        // 
        // pair: main
        // ReadHeader - CalcMzArray, ReadScan, CalcSpectrum
        // 

        // calc main
        public bool CalcSpectrum(int                 i_scanIndex,
                                 TssReadProfile      io_readProfile,
                                 ref string          o_errSt)
        {
            // 
            // lambda expression
            //
            // check: m_numPointsProfileTofIndex, i_scanIndex
            //
            // i/o: io_readProfile, o_errSt
            //
            m_scanIndex = -1;

            // Zeroing first means that points the stream skips with markers read as intensity 0.
            for (int i = 0; i < m_numPointsProfileTofIndex; i++)
            {
                m_intensityArray[i] = 0;
            }

            Action<int, int> callback = (i_index, i_value) =>
            {
                // TssReadProfile checks the same bound before calling back, so this assertion ties
                // the two point counts together.
                AssertException.Assert(i_index < m_numPointsProfileTofIndex, 17010251);

                m_intensityArray[i_index] = i_value;
            };

            if (!io_readProfile.CalcSpectrum(i_scanIndex, 
                                             m_numPointsProfileTofIndex, 
                                             callback, 
                                             ref o_errSt))
            {
                return false;
            }

            // Set only on success; after a failure the intensities may be partly written, but the
            // output methods skip them.
            m_scanIndex = i_scanIndex;
            return true;
        }

        #endregion

     
        #region private member method - tool

        /// <summary>
        /// Grows the arrays only when needed; reallocating drops the old contents, which
        /// CalcMzArray then refills for every used index. The new size comes from
        /// MsConfig.NumPointsMultipleKilo.
        /// </summary>
        private void P_AllocateArrayIfNeed(int i_newLength)
        {
            int oldLength = 0;

            if (m_mzArray != null)
            {
                oldLength = m_mzArray.Length;
            }

            if (i_newLength <= oldLength)
            {
                return;
            }

            // 
            // reallocate
            //
            int newLength = MsConfig.NumPointsMultipleKilo(i_newLength);

            m_mzArray = new double[newLength];

            m_intensityArray = new int[newLength];
        }

        #endregion

        #region public member mehtod - text out for test

        public void OutText_SpectrumMz(bool i_isTrim, StringBuilder o_sb)
        {
            // 
            // check: (nothing)
            //
            // i/o: o_sb
            //

            o_sb.AppendLine("m_numPointsProfileTofIndex" + " = \t" + m_numPointsProfileTofIndex);
            o_sb.AppendLine("m_scanIndex" + " = \t" + m_scanIndex);

            // text : header

            if (m_scanIndex < 0)
            {
                return;
            }

            o_sb.AppendLine();

            // Full mode prints every point up to the profile length, zeros included.
            if (!i_isTrim)
            {
                string s = "index\tm/z\tintensity";
                o_sb.AppendLine(s);

                for (int i = 0; i < m_numPointsProfileTofIndex; i++)
                {
                    s = i.ToString() + "\t"
                      + m_mzArray[i].ToString("F6") + "\t"
                      + m_intensityArray[i].ToString();
                    o_sb.AppendLine(s);
                }
            }
            else
            {
                string s = "m/z\tintensity";
                o_sb.AppendLine(s);

                // Trim mode prints only from the first to the last positive intensity, keeping any
                // zeros between them.
                int iBegin = Array.FindIndex(m_intensityArray, 0, m_numPointsProfileTofIndex, (int x) => {
                    return x > 0;
                });

                // no positive intensity
                if (iBegin < 0)
                {
                    return;
                }

                // FindLastIndex searches backwards from the last used index over all used points,
                // so it finds a match whenever FindIndex did.
                int iEnd = Array.FindLastIndex(m_intensityArray, m_numPointsProfileTofIndex - 1, m_numPointsProfileTofIndex, (int x) =>
                {
                    return x > 0;
                });

                for (int i = iBegin; i <= iEnd; i++)
                {
                    s = m_mzArray[i].ToString("F6") + "\t"
                      + m_intensityArray[i].ToString();
                    o_sb.AppendLine(s);
                }
            }
        }

        #endregion
    }
}
