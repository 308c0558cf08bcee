/*
 * Table and stack types for the shift-reduce parser. A State is built from flat pairs: token codes
 * map to actions and nonterminal codes map to goto targets, or it holds only a default action.
 * PushdownPrefixState is a growable array stack whose indexer reads by position from the bottom.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QUT.Gppg
{
  public class State
  {
    public int number;
    internal Dictionary<int, int> ParserTable;
    internal Dictionary<int, int> Goto;
    internal int defaultAction;

    public State(int[] actions, int[] goToList)
      : this(actions)
    {
      Goto = new Dictionary<int, int>();
      // goToList is read in pairs and needs an even length; a repeated key makes Dictionary.Add
      // throw.
      for (int index = 0; index < goToList.Length; index += 2)
        Goto.Add(goToList[index], goToList[index + 1]);
    }

    public State(int[] actions)
    {
      ParserTable = new Dictionary<int, int>();
      for (int index = 0; index < actions.Length; index += 2)
        ParserTable.Add(actions[index], actions[index + 1]);
    }

    /// <summary>
    /// In this form ParserTable and Goto stay null, and only the default action is set.
    /// </summary>
    public State(int defaultAction)
    {
      this.defaultAction = defaultAction;
    }

    public State(int defaultAction, int[] goToList)
      : this(defaultAction)
    {
      Goto = new Dictionary<int, int>();
      for (int index = 0; index < goToList.Length; index += 2)
        Goto.Add(goToList[index], goToList[index + 1]);
    }
  }

  public class PushdownPrefixState<T>
  {
    T[] array = new T[8];
    int tos = 0;

    public T this[int index] { get { return array[index]; } }

    public int Depth { get { return tos; } }

    internal void Push(T value)
    {
        // Capacity doubles when full, from 8 to 16, 32 and so on, keeping the existing elements.
        if (tos >= array.Length) {
            var newArray = new T[array.Length * 2];
            Array.Copy(array, newArray, tos);
            array = newArray;
        }
        array[tos++] = value;
    }

    internal T Pop()
    {
        // Popping an empty stack drives tos to -1 and throws IndexOutOfRangeException, so IsEmpty
        // should be checked first.
        T value = array[--tos];

        // Clears the vacated slot so the array keeps no reference to the popped value.
        array[tos] = default(T);
        return value;
    }

    internal T TopElement()
    {
      return array[tos - 1];
    }

    internal bool IsEmpty()
    {
      return tos == 0;
    }
  }
}
