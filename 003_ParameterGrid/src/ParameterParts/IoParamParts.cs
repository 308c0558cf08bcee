/*
 * Declares the disposal and grid plumbing shared by six I/O parameter parts, each a partial class
 * of ParamPart. Every part keeps three fields: an owner of a native clone, a pointer to the
 * original info record of its own type, and the GridComponent array given through SetGrid.
 * Disposing with disposing true releases the clone and then, in a finally, disposes the base; with
 * false, only the base is disposed. The six bodies are identical apart from the record type.
 */
using System;

namespace ParameterParts
{
  public partial class BitOutputPart : ParamPart
  {
    /// <summary>
    /// Owns the clone's native memory, which is freed through ReleaseClone during Dispose.
    /// </summary>
    private Core.AnyHandleOwner m_clone;
    private unsafe Instructions.io.BitOutputInfo* m_original;
    private GridComponent[] m_grid_components;

    /// <summary>
    /// A null field is skipped, and nulling after Dispose makes repeated calls do nothing.
    /// </summary>
    private void ReleaseClone()
    {
      IDisposable disp = m_clone;
      if (disp != null)
      {
        disp.Dispose();
      }
      m_clone = null;
    }

    /// <summary>
    /// Keeps the caller's array itself rather than a copy, so later edits to that array are seen by
    /// this part.
    /// </summary>
    public void SetGrid(GridComponent[] grid_components)
    {
      m_grid_components = grid_components;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The finally makes base.Dispose run even when releasing the clone throws.
          ReleaseClone();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }

  public partial class PortOutputPart : ParamPart
  {
    /// <summary>
    /// Same fields and release order as BitOutputPart, for PortOutputInfo.
    /// </summary>
    private Core.AnyHandleOwner m_clone;
    private unsafe Instructions.io.PortOutputInfo* m_original;
    private GridComponent[] m_grid_components;

    private void ReleaseClone()
    {
      IDisposable disp = m_clone;
      if (disp != null)
      {
        disp.Dispose();
      }
      m_clone = null;
    }

    /// <summary>
    /// Replaces any earlier array; passing null clears it.
    /// </summary>
    public void SetGrid(GridComponent[] grid_components)
    {
      m_grid_components = grid_components;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          ReleaseClone();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }

  public partial class BrinkOutputPart : ParamPart
  {
    /// <summary>
    /// Same pattern for BrinkOutputInfo.
    /// </summary>
    private Core.AnyHandleOwner m_clone;
    private unsafe Instructions.io.BrinkOutputInfo* m_original;
    private GridComponent[] m_grid_components;

    private void ReleaseClone()
    {
      IDisposable disp = m_clone;
      if (disp != null)
      {
        disp.Dispose();
      }
      m_clone = null;
    }

    public void SetGrid(GridComponent[] grid_components)
    {
      m_grid_components = grid_components;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // Release order matches the other parts: clone first, then base.
          ReleaseClone();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }

  public partial class InputPortGetPart : ParamPart
  {
    /// <summary>
    /// Same pattern for InputportGetInfo.
    /// </summary>
    private Core.AnyHandleOwner m_clone;
    private unsafe Instructions.io.InputportGetInfo* m_original;
    private GridComponent[] m_grid_components;

    private void ReleaseClone()
    {
      IDisposable disp = m_clone;
      if (disp != null)
      {
        disp.Dispose();
      }
      m_clone = null;
    }

    public void SetGrid(GridComponent[] grid_components)
    {
      m_grid_components = grid_components;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          ReleaseClone();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }

  public partial class OutputPortGetPart : ParamPart
  {
    /// <summary>
    /// Same pattern for OutputportGetInfo.
    /// </summary>
    private Core.AnyHandleOwner m_clone;
    private unsafe Instructions.io.OutputportGetInfo* m_original;
    private GridComponent[] m_grid_components;

    private void ReleaseClone()
    {
      IDisposable disp = m_clone;
      if (disp != null)
      {
        disp.Dispose();
      }
      m_clone = null;
    }

    public void SetGrid(GridComponent[] grid_components)
    {
      m_grid_components = grid_components;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // Clone first and base last, as in every part here.
          ReleaseClone();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }

  public partial class InputBitPart : ParamPart
  {
    /// <summary>
    /// Same pattern for InputBitInfo.
    /// </summary>
    private Core.AnyHandleOwner m_clone;
    private unsafe Instructions.io.InputBitInfo* m_original;
    private GridComponent[] m_grid_components;

    private void ReleaseClone()
    {
      IDisposable disp = m_clone;
      if (disp != null)
      {
        disp.Dispose();
      }
      m_clone = null;
    }

    public void SetGrid(GridComponent[] grid_components)
    {
      m_grid_components = grid_components;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // A second Dispose finds m_clone null and only reaches the base.
          ReleaseClone();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
