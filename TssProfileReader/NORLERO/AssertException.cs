/*
 * Turns a failed condition into an exception whose message carries a numeric error code and, in
 * the second overload, a text. The constructor is private, so Assert is the only way to raise it;
 * passing true returns with no effect.
 */
namespace NORLERO {
    using System;
    [Serializable]
    class AssertException : Exception {
        AssertException( string i_message )
            : base( i_message ) {
        }
        public static void Assert( bool i_condition, int i_errNo ) {
            if ( i_condition ) {
                return;
            }
            throw new AssertException( string.Format( "NORLERO.Assert [{0}]", i_errNo ) );
        }
        public static void Assert( bool i_condition, string i_msg, int i_errNo ) {
            if ( i_condition ) {
                return;
            }
            throw new AssertException( string.Format( "NORLERO.Assert [{0}] / {1}", i_errNo, i_msg ) );
        }
    }
}
