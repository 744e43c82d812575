/*
 * Holds the state shared while JSON is written: the target writer, the active settings and a
 * nesting level.
 */
namespace tuwfz
{
	using System;

	internal class JsonWriterContext
	{
		private xipvo writer;

		private pfywf settings;

		private int level;

		public JsonWriterContext(xipvo jsonWriter, pfywf jsonSettings = null)
		{
			if (jsonWriter == null)
			{
				throw new System.ArgumentNullException("jsonWriter");
			}

			// Settings are still null here, so a missing argument falls back to pfywf.bxgru.
			Reset(jsonWriter, jsonSettings ?? pfywf.bxgru);
		}

		public xipvo Writer
		{
			get
			{
				return writer;
			}
			private set
			{
				writer = value;
			}
		}

		public pfywf Settings
		{
			get
			{
				return settings;
			}
			private set
			{
				settings = value;
			}
		}

		public int Level
		{
			get
			{
				return level;
			}
			set
			{
				level = value;
			}
		}

		public void Reset(xipvo jsonWriter, pfywf jsonSettings = null)
		{
			if (jsonWriter == null)
			{
				throw new System.ArgumentNullException("jsonWriter");
			}

			Writer = jsonWriter;
			// A null argument keeps the current settings, so a later Reset can swap only the
			// writer and restart the level at 0.
			Settings = jsonSettings ?? Settings;
			Level = 0;
		}
	}
}
