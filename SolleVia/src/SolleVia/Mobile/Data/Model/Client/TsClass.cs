/*
 * Declares an empty attribute type with no members and default usage rules.
 */
namespace SolleVia.Mobile.Data.Model.Client
{
  using System;

  public class TsClass : Attribute
  {
  }
}
