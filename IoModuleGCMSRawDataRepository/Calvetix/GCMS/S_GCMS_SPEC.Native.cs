namespace Calvetix.GCMS
{
    // The half of S_GCMS_SPEC that copies and releases the record plainly.
    unsafe internal partial struct S_GCMS_SPEC
    {
        /// <summary>
        /// A bytewise copy of all 296 bytes; nothing the record points to is duplicated.
        /// </summary>
        public static void S_GCMS_SPEC_Assign(S_GCMS_SPEC* lhs, S_GCMS_SPEC* rhs)
        {
            *lhs = *rhs;
        }

        /// <summary>
        /// Zeroes the record and frees nothing.
        /// </summary>
        public static void destruct_S_GCMS_SPEC(S_GCMS_SPEC* ptr)
        {
            *ptr = default(S_GCMS_SPEC);
        }
    }
}
