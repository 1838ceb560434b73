/*
 * Journal document kinds, with None at -1, below every real kind.
 */
using System;
namespace ZendeLia
{
    public enum JournalDocumentType
    {
        None = -1, Action = 0, Logged = 1, External = 2
    }
}
