/*
 * Delegate that maps a file name string to a string result.
 */
using System;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Utilities;

namespace ObvaLin.Components.Models
{
    public delegate String DefaultMapContentResolver(String filename);
}
