/*
 * Maps this empty attribute to the Java annotation com.squareup.moshi.ToJson.
 */
using System;

namespace Com.Squareup.Moshi
{
    [global::Android.Runtime.Annotation("com.squareup.moshi.ToJson")]
    public class ToJsonAttribute : Attribute
    {
    }
}
