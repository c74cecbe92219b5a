/*
 * Shared LitJson types: a parse-position condition enum, a struct of reflected member metadata,
 * and delegate shapes for custom wrappers, importers and exporters; the generic importer and
 * exporter delegates are public, while the object-typed forms are internal.
 */
using System;

namespace LitJson
{
	internal enum Condition
	{
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value
	}

	internal struct PropertyMetadata
	{
		public System.Reflection.MemberInfo Info;
		public bool IsField;
		public System.Type Type;
	}

	// used in WrapperFactory delegate
	// custom wrapper must implement IJsonWrapper
	public delegate IJsonWrapper WrapperFactory ();

	internal delegate object ImporterFunc (object input);

	public delegate TValue ImporterFunc<TJson,TValue> (TJson input);

	internal delegate void ExporterFunc (object obj, JsonWriter writer);

	public delegate void ExporterFunc<T> (T obj, JsonWriter writer);

}
