/*
 * Fills the axis parameter grid for an ABSDriveInfo record, using the row layout inherited from
 * ParamABSDriveCommon and supplying only where the row 2 value sits in the record. Dispose runs
 * this class's cleanup step first and then base disposal.
 */
using System;
using System.Windows.Forms;
using Core;
using fe;
using Instructions;
using Instructions.axis;
using ParameterParts;

namespace ParameterGrid
{
        namespace axis
        {
            public class ParamABSDrive : ParamABSDriveCommon
            {
              unsafe public ParamABSDrive(ParameterForm_Axis parameter_form,Part* part,string[] param_names) : base(parameter_form,part,param_names)
              {
              }

              void Destruct()
              {
              }

              public override unsafe IUMValue* GetValue(ABSDriveInfo.Single* single)
              {
               // Points 212 bytes past the start of the record and treats that address as an
               // IUMValue; the base version returns a null pointer instead.
               return (IUMValue*)((byte*)single  + 212);
              }

              override protected void Dispose(bool disposing)
              {
               if (disposing)
               {
                try
                {
                 Destruct();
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
}
