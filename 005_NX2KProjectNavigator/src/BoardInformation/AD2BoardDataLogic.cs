/*
 * Static helpers over the shared Project.Instance state. The lookup methods either scan Boards or
 * test the single CU board, matching by Name or by comparing a uint against a board's GetHashCode
 * result, and return the match cast to AD2Board. DelAD2Brd removes a board from the project's
 * lists and closes its docking window, but only when its versionType contains PROTOTYPE.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NX2K_Project_Navigator.BoardInformation
{
    public class AD2BoardDataLogic
    {
        /// <summary>
        /// The Guid's hash and each board's hash go through the same uint cast, so a board matches
        /// when the two hash values are equal. The first match wins, and a match that is not an
        /// AD2Board still yields null from the as cast.
        /// </summary>
        public static AD2Board GetBoard(Guid id)
        {
            foreach (var brd in NX2K_Project_Navigator.Project.Instance.Boards)
            {
                if (CompareToID((uint)id.GetHashCode(), (uint)brd.GetHashCode()))
                {
                    return brd as AD2Board;
                }
            }

            return null;
        }

        /// <summary>
        /// Uses exact, case-sensitive string equality and returns the first board whose Name equals
        /// name, or null if none does.
        /// </summary>
        public static AD2Board GetBoard(string name)
        {
            foreach (var brd in NX2K_Project_Navigator.Project.Instance.Boards)
            {
                if (brd.Name == name)
                {
                    return brd as AD2Board;
                }
            }

            return null;
        }

        /// <summary>
        /// Runs the same scan as the Guid overload, but brdID is already the uint form of the hash
        /// to match.
        /// </summary>
        public static AD2Board GetBoart(uint brdID)
        {
            foreach (var brd in NX2K_Project_Navigator.Project.Instance.Boards)
            {
                if (CompareToID(brdID, (uint)brd.GetHashCode()))
                {
                    return brd as AD2Board;
                }
            }

            return null;
        }

        /// <summary>
        /// Checks only CU, never the Boards list, and returns null when the hash differs or CU is
        /// not an AD2Board.
        /// </summary>
        public static AD2Board GetToCurProjectBoards(uint brdID)
        {
            if (CompareToID(brdID, (uint)NX2K_Project_Navigator.Project.Instance.CU.GetHashCode()))
                return NX2K_Project_Navigator.Project.Instance.CU as AD2Board;

            return null;
        }

        public static AD2Board GetToCurProjectBoards(Guid id)
        {
            if (CompareToID((uint)id.GetHashCode(), (uint)NX2K_Project_Navigator.Project.Instance.CU.GetHashCode()))
                return NX2K_Project_Navigator.Project.Instance.CU as AD2Board;

            return null;
        }

        public static AD2Board GetToCurProjectBoards(string name)
        {
            if (NX2K_Project_Navigator.Project.Instance.CU.Name == name)
                return NX2K_Project_Navigator.Project.Instance.CU as AD2Board;

            return null;
        }

        #region Delete API

        /// <summary>
        /// 删除一个版卡，参数中的board不允许为空
        /// </summary>
        /// <param name="board"></param>
        /// <returns>
        /// true:versionType 为 PROTOTYPE 删除成功
        /// false:versionType 不带 PROTOTYPE 
        /// </returns>
        public static bool DelAD2Brd(ExtensionBoard board)
        {
            // board must be an AD2Board, because otherwise the as cast yields null and reading
            // versionType throws.
            if ((board as AD2Board).versionType.Contains(versionType.PROTOTYPE))
            {
                NX2K_Project_Navigator.Project.Instance.AD2Board.Remove(board as AD2Board);
                NX2K_Project_Navigator.Project.Instance.Boards.Remove(board);

                List<BaseBrd> lFittingBoards = NX2K_Project_Navigator.Project.Instance.FittingBoards;
                // The board's hash serves as its ID here: entries whose ID, cast to int, equals it
                // are removed from FittingBoards.
                int nId = board.GetHashCode();

                lFittingBoards.RemoveAll(delegate(BaseBrd brd)
                {
                    if (((int)brd.ID) == nId)
                        return true;
                    else
                        return false;
                });

                List<BaseBrd> lBoards = Project.Instance.FittingBoards;
                lBoards.RemoveAll(delegate(BaseBrd brd)
                {
                    if (((int)brd.ID) == nId)
                        return true;
                    else
                        return false;
                });

                #region 删除显示界面

                // The window is closed only after the board has left the project lists, and the
                // reference is cleared so the board no longer points at a closed window.
                if (((BaseBrd)board).DockingWindow != null)
                {
                    ((BaseBrd)board).DockingWindow.Close();
                    ((BaseBrd)board).DockingWindow = null;
                }

                #endregion
            }
            else
            {

                // A board without PROTOTYPE stays in every list, and its window stays open.
                return false;
            }

            return true;
        }

        #endregion

        #region 比较内存中指定对象的ID和要查找的Id是否相同

        /// <summary>
        /// 比较内存中指定对象的ID和要查找的Id是否相同
        /// </summary>
        /// <param name="brdID"></param>
        /// <returns></returns>
        public static bool CompareToID(uint brdID, uint brdGetHashCode)
        {
            // Compares the two values for plain equality; callers pass a board's hash as the
            // second argument.
            if (brdID == brdGetHashCode)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
