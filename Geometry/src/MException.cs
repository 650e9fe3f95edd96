/*
 * Exception type whose message goes unchanged to the base Exception.
 */
using System;

public class MException : Exception
{
    public MException(string Message) : base(Message)
    {

    }
}
