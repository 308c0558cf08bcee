/*
 * Event data holding only a unit ID, board ID and board name, all set after construction.
 */
using System;

namespace NX2K_Project_Navigator.UI
{
  public class UpdateTickEventArgs : EventArgs
  {

    public int UnitID { get; set; }
    public int BoardID { get; set; }

    public string BoardName { get; set; }


    public UpdateTickEventArgs()
    {

    }
  }
}
