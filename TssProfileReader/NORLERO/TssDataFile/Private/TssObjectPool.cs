using System;
using System.Collections.Generic;

namespace NORLERO.TssDataFile.Private
{
    /// <summary>
    /// Ms Data 해석 시 Temp로 사용하는 객체의 Pool.
    /// 사용 빈도가 x 이상인 객체를 Pool에 추가하여 재사용.
    /// 반복 시에 메모리 성능 개선.
    /// </summary>
    /// <typeparam name="TObject"></typeparam>
    internal class TssObjectPool<TObject> where TObject : class, new()
    {
        public TssObjectPool()
        {

        }

        #region Members
        /// <summary>
        /// 객체 사용 횟수.
        /// </summary>
        private int m_useCount;

        /// <summary>
        /// 객체 리스트.
        /// </summary>
        private List<TObject> m_objectList = new List<TObject>(32);   // 32에서 수행 시간 검사.
        #endregion Members

        #region Properties
        /// <summary>
        /// 객체 사용 횟수.
        /// </summary>
        public int UseCount
        {
            get { return m_useCount; }
        }
        #endregion Properties

        /// <summary>
        /// 객체 사용 횟수.
        /// </summary>
        public void ClearUseCount()
        {
            // Nothing is released, so the next GetObject returns the first pooled object again.
            m_useCount = 0;
        }

        /// <summary>
        /// 데이타 객체 얻기.
        /// </summary>
        /// <returns></returns>
        public TObject GetObject()
        {
            TObject t_object = default(TObject);
            // Objects come back in the order they were created and are not reset. Callers must
            // reinitialise each one and must not keep objects from before ClearUseCount. The list
            // never shrinks.
            if (m_useCount < m_objectList.Count)
            {
                t_object = m_objectList[m_useCount];
            }
            else
            {
                t_object = new TObject();
                m_objectList.Add(t_object);
            }
            m_useCount++;
            return t_object;
        }
    }
}
