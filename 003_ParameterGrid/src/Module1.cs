/*
 * Declares static fields shared by every part of the partial class: two integers, a boolean flag
 * and four state values.
 */
using System;

#pragma warning disable CS0660, CS0661, CS1717, CS1591

internal partial class Module1
{
    internal static int StateIndex;
    internal static i.Progress.State CurrentState;
    internal static bool IsProgressing;
    internal static i.Progress.State PreviousState;
    internal static int StepCount;
    internal static i.Progress.State PendingState;
    internal static i.Progress.State FinalState;
}
