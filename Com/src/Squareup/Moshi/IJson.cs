/*
 * Exposes the Java annotation com/squareup/moshi/Json to .NET, mapping its String-returning name()
 * member to Name.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace Com.Squareup.Moshi {

  [Register("com/squareup/moshi/Json", "", "Com.Squareup.Moshi.IJsonInvoker")]
  public interface IJson: IAnnotation, IJavaObject, IJavaPeerable {

    [Register("name", "()Ljava/lang/String;", "GetNameHandler:Com.Squareup.Moshi.IJsonInvoker, TableServiceKit")]
    string Name();
  }
}
