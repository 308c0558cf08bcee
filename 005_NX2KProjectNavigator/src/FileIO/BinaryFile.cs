/*
 * Declares contracts for data exposing an object list, a size and a byte array, and for files
 * accepting bytes with a bool result.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.FileIO
{
    public interface IFBinaryData
    {
        List<object> ByteData
        {
            get;
            set;
        }

        int DataSize
        {
            get;
        }
        byte[] GetByteData();
    }

    public interface IFBinaryFile
    {
        bool SetByteData(byte[] byteData);
    }
}
