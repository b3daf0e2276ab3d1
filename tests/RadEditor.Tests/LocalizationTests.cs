/*
 * Tests LocalizationBuilder against the en-US strings file in the test's output folder. They check
 * the editor strings, the strings of one named dialog, and the fall-back to en-US for a missing
 * language, an unknown language or one that looks like a path.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using Telerik.WebControls.RadEditorUtils;
using Xunit;

namespace RadEditor.Tests
{
	public class LocalizationTests
	{
		/// <summary>
		/// A request for Localization.aspx in the test's folder, where the en-US strings lie.
		/// </summary>
		private class LocalizationRequest : SimpleWorkerRequest
		{
			/// <summary>
			/// The request's physical path lies in the output folder, so the builder looks for its
			/// Localization files there.
			/// </summary>
			public LocalizationRequest() : base("/", AppDomain.CurrentDomain.BaseDirectory, "Localization.aspx", "", new StringWriter())
			{
			}

			public override string MapPath(string path)
			{
				// Maps a virtual path onto the output folder by dropping its leading slashes.
				return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('/'));
			}
		}

		private static string Build(string language, LocalizationType type, string dialogName)
		{
			// Building an HttpContext over the worker request gives an HttpRequest without a web
			// server.
			HttpRequest request = new HttpContext(new LocalizationRequest()).Request;
			return new LocalizationBuilder(language, type, dialogName, request).ToString();
		}

		[Fact]
		public void EditorStringsOfTheLanguage()
		{
			string script = Build("en-US", LocalizationType.Editor, String.Empty);

			Assert.StartsWith("window[\"RadEditorLocalization\"] = {'Bold':'Bold',", script);
			Assert.Contains("'SpellCheck':'Spell Check'", script);
			// Editor strings must not include dialog strings such as Title.
			Assert.DoesNotContain("'Title'", script);
		}

		[Fact]
		public void TheNamedDialogsStringsOnly()
		{
			string script = Build("en-US", LocalizationType.Dialog, "ImageManager");

			Assert.StartsWith("window[\"RadDialogLocalization\"] = {'Title':'Image Manager',", script);
			// Only the ImageManager dialog's strings are written, and no editor strings.
			Assert.DoesNotContain("'Bold'", script);
		}

		[Fact]
		public void NoLanguageOrOneWithNoFileGivesEnUs()
		{
			string enUs = Build("en-US", LocalizationType.Editor, null);

			// With no language, the builder uses the en-US file.
			Assert.Equal(enUs, Build(null, LocalizationType.Editor, null));
			// No file exists for fr-FR, so the builder falls back to en-US.
			Assert.Equal(enUs, Build("fr-FR", LocalizationType.Editor, null));
			// The language holds a character that file names cannot contain, so the builder falls
			// back to en-US without looking elsewhere.
			Assert.Equal(enUs, Build("../en-US", LocalizationType.Editor, null));
		}
	}
}
