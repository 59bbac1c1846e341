/*
 * Six byte-sized levels numbered in order, All at zero through None at five.
 */
using System;
namespace BestHTTP.Logger
{
    public enum Loglevels : byte
    {
        All, Information, Warning, Error, Exception, None
    }
}
