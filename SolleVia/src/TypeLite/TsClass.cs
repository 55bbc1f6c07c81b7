/*
 * Empty marker attribute with no data; only its presence on a type conveys anything.
 */
using System;

namespace TypeLite
{
    public class TsClass : Attribute
    {
    }
}
