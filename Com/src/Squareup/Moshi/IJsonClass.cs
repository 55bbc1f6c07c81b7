/*
 * Exposes the Java annotation com/squareup/moshi/JsonClass to .NET, mapping its boolean
 * generateAdapter() member, signature ()Z, to GenerateAdapter.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace Com.Squareup.Moshi {

  [Register("com/squareup/moshi/JsonClass", "", "Com.Squareup.Moshi.IJsonClassInvoker")]
  public interface IJsonClass: IAnnotation, IJavaObject, IJavaPeerable {

    [Register("generateAdapter", "()Z", "GetGenerateAdapterHandler:Com.Squareup.Moshi.IJsonClassInvoker, TableServiceKit")]
    bool GenerateAdapter();
  }
}
