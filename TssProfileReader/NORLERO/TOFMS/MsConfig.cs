using System;

namespace NORLERO.TOFMS
{
    /// <summary>
    /// 데이타 환경 설정.
    ///
    /// 참고:
    /// R4448/Sources/General/TofBase/kstd_typedef.pas. <- C_mzoffset, lrp_mzFactor
    /// R4448/Sources/General/qstof.pas <- C_mzFactor
    /// R4448/Sources/Analysis/Lrp_RawData.pas <= 클론.
    /// </summary>
    internal static class MsConfig
    {
        #region Functions
        /// <summary>
        /// 지정된 숫자를 1024의 배수로 올리기.
        /// </summary>
        /// <param name="i_numPoints"></param>
        /// <returns></returns>
        public static int NumPointsMultipleKilo(int i_numPoints)
        {
            // Integer division truncates, so any count below 1024, including zero and negatives,
            // gives n_div <= 0 and falls to the 1024 minimum.
            int n_div = i_numPoints / 1024;
            if (n_div <= 0)         // 1023 이하는 1K.
            {
                return 1024;
            }
            else
            {
                // Exact multiples stay as they are: 2048 gives 2048, 2049 gives 3072.
                if (i_numPoints % 1024 > 0)     // Like 1024 <1025:2048>, 2048 <2049:3072>.
                {
                    n_div++;
                }
            }
            return n_div * 1024;
        }

        /// <summary>
        /// Array 크기 확보하기.
        /// </summary>
        /// <param name="i_array"></param>
        /// <param name="i_newLength"></param>
        /// <param name="i_callback"></param>
        public static void AllocateArrayIfNeed(Array i_array, int i_newLength, Action<int> i_callback)
        {
            int currentLength = 0;
            // A null array counts as length 0, so any positive request leads to allocation.
            if (i_array != null)
            {
                currentLength = i_array.Length;
            }

            // 현재 크기보다 큰 경우만 처리.
            if (i_newLength <= currentLength)
            {
                return;
            }

            int uppedNewNumPoints = NumPointsMultipleKilo(i_newLength);

            // Called only when growing, with the rounded size: a request for 1500 passes 2048.
            i_callback.Invoke(uppedNewNumPoints);
        }
        #endregion Functions
    }
}
