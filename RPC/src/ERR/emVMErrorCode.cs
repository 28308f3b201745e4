/*
 * Declares the VM error code enum, whose sole member VEC_NOERROR is 0.
 */
namespace RPC.ERR
{
  public enum emVMErrorCode
  {
    VEC_NOERROR = 0,
  }
}
