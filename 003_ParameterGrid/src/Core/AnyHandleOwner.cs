/*
 * Holds one native Any pointer and frees it with Module1.DeleteAny on Terminate or an explicit
 * Dispose; the field is then nulled, so later calls free nothing again.
 */
using System;

namespace Core
{
  public class AnyHandleOwner : IDisposable
  {
    public unsafe void Terminate()
    {
      if (m_any != null)
      {
        Any* p = m_any;
        if (p != null)
        {
          Module1.DeleteAny(p, 1u);
        }
      }
      m_any = null;
    }

  		#region Dispose pattern.
    protected virtual void Dispose(bool fDisposing)
    {
      if (fDisposing)
        Terminate();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    } 
      #endregion

    public unsafe Any* m_any;
  }
}
