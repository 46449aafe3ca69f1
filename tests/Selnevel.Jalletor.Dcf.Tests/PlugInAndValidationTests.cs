/*
 * Tests the plug-in manager and two validation helpers using temporary files. Each test instance
 * owns a uniquely named temp folder, and Dispose deletes it recursively. SystemFolder builds a
 * plug-in tree with two subfolders holding an .exe and one holding none, so the tests can check
 * which subfolders count as system plug-ins. The user list is read as alternating title and path
 * lines, edited through the manager, saved, and read back by a second manager. The validation test
 * expects images to stay hidden until each id passed to Set, duplicates included, has been
 * checked.
 */
using System;
using System.IO;
using System.Linq;
using Selnevel.Jalletor.Dcf.Model.PlugIns;
using Selnevel.Jalletor.Dcf.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Xunit;

namespace Selnevel.Jalletor.Dcf.Tests
{
	public class PlugInAndValidationTests : IDisposable
	{
		/// <summary>
		/// The "N" format gives 32 hex digits with no dashes, so repeated runs and other test
		/// instances never share a folder.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "dcf-plugins-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			// Tests that never call SystemFolder or write a list leave no folder behind, so the
			// existence check keeps Delete from throwing.
			if (Directory.Exists(this.folder))
			{
				Directory.Delete(this.folder, true);
			}
		}

		/// <summary>
		/// This can run more than once in a test: CreateDirectory accepts an existing folder and
		/// WriteAllText overwrites the empty files, so a reloaded manager sees the same tree.
		/// </summary>
		private string SystemFolder()
		{
			string system = Path.Combine(this.folder, "PlugIns");
			Directory.CreateDirectory(Path.Combine(system, "Alpha"));
			File.WriteAllText(Path.Combine(system, "Alpha", "plugin.exe"), "");
			Directory.CreateDirectory(Path.Combine(system, "Beta"));
			// The upper-case extension must still be found, and the test expects Beta's Path to
			// keep the file's own spelling.
			File.WriteAllText(Path.Combine(system, "Beta", "Tool.EXE"), "");
			// A subfolder without an .exe must not become a system plug-in; only Alpha and Beta
			// are expected.
			Directory.CreateDirectory(Path.Combine(system, "NoExe"));
			File.WriteAllText(Path.Combine(system, "NoExe", "readme.txt"), "");
			return system;
		}

		[Fact]
		public void UserPlugInsAreReadFromAndWrittenToTheirListFile()
		{
			string list = Path.Combine(this.folder, "plugins.txt");
			Directory.CreateDirectory(this.folder);
			// A pair with a blank title is skipped without shifting the pairs after it.
			File.WriteAllText(list, "Editor\r\n/opt/editor.exe\r\n \r\n/opt/blank.exe\r\nViewer\r\n/opt/viewer.exe\r\n");

			var manager = DCFPlugInManager.Create(this.SystemFolder(), list);
			// The list pairs up as Editor with /opt/editor.exe, a whitespace-only title with
			// /opt/blank.exe (dropped), and Viewer with /opt/viewer.exe.
			Assert.Equal(new[] { "Editor", "Viewer" }, manager.UserPlugIns.Select(p => p.Title).ToArray());
			// The titles are sorted because directory enumeration order is not fixed.
			Assert.Equal(new[] { "Alpha", "Beta" }, manager.SystemPlugIns.Select(p => p.Title).OrderBy(t => t).ToArray());
			Assert.EndsWith("Tool.EXE", manager.SystemPlugIns.Single(p => p.Title == "Beta").Path);

			Assert.NotNull(manager.AddUserPlugIn("Printer", "/opt/printer.exe"));
			// An empty title is refused with null instead of being added.
			Assert.Null(manager.AddUserPlugIn("", "/opt/none.exe"));
			// Removing index 0 drops Editor and leaves Viewer followed by the appended Printer,
			// which is the order the reloaded list must keep.
			Assert.True(manager.RemoveUserPlugIn(manager.UserPlugIns[0]));
			manager.SaveUserPlugIns(list);

			var reloaded = DCFPlugInManager.Create(this.SystemFolder(), list);
			Assert.Equal(new[] { "Viewer", "Printer" }, reloaded.UserPlugIns.Select(p => p.Title).ToArray());
			Assert.Equal("/opt/printer.exe", reloaded.UserPlugIns[1].Path);
		}

		[Fact]
		public void PlugInManagerNeedsNeitherTheSystemFolderNorTheUserFile()
		{
			// Neither the system folder nor the list file exists here, yet Create succeeds and
			// user plug-ins can still be added.
			var withoutSystem = DCFPlugInManager.Create(Path.Combine(this.folder, "missing"), Path.Combine(this.folder, "plugins.txt"));
			Assert.False(withoutSystem.CanUseSystemPlugIns);
			Assert.Empty(withoutSystem.SystemPlugIns);
			Assert.NotNull(withoutSystem.AddUserPlugIn("Editor", "/opt/editor.exe"));
			var manager = DCFPlugInManager.Create(this.SystemFolder(), Path.Combine(this.folder, "missing.txt"));
			Assert.True(manager.CanUseSystemPlugIns);
			Assert.Empty(manager.UserPlugIns);
		}

		[Fact]
		public void ValidationShowsImagesOnlyAfterEveryIdIsChecked()
		{
			var focus = new DSFImage("/tmp/a.jpg");
			var selected = new[] { focus, new DSFImage("/tmp/b.jpg") };
			var validation = new DCFValidation();
			validation.Set(focus, selected, 5, 7, 7);
			// The count of two non-null images asserted later shows that the validation's list is
			// unaffected by this change to the caller's array.
			selected[1] = null;

			Assert.False(validation.Check(5));
			// Id 9 was never passed to Set, so it is rejected and the images stay hidden.
			Assert.False(validation.Check(9));
			Assert.Null(validation.GetFocusImage());
			Assert.Empty(validation.GetSelectedImageList());
			// The first 7 only satisfies one of the two 7s passed to Set; the second check
			// completes the set.
			Assert.False(validation.Check(7));
			Assert.True(validation.Check(7));
			Assert.Same(focus, validation.GetFocusImage());
			Assert.Equal(2, validation.GetSelectedImageList().Count(i => i != null));
			// Once every id has been checked, any id is accepted.
			Assert.True(validation.Check(123));

			validation.Clear();
			Assert.Null(validation.GetFocusImage());
			// After Clear no ids are pending, so any id passes and both image results are empty.
			Assert.True(validation.Check(1));
			Assert.Empty(validation.GetSelectedImageList());
		}

		[Fact]
		public void PropertiesValidCheckerKeepsValueOnlyWhenEnabled()
		{
			var checker = new PropertiesValidChecker<int>();
			Assert.False(checker.IsValid);

			// Setting a value with an error code marks it valid and stores both.
			checker.Set(3, 0x22u);
			Assert.True(checker.IsValid);
			Assert.Equal(3, checker.Value);
			Assert.Equal(0x22u, checker.ErrorCode);

			// Disabling clears Value to null but leaves the last error code in place.
			checker.Set(4, false);
			Assert.False(checker.IsValid);
			Assert.Null(checker.Value);
			Assert.Equal(0x22u, checker.ErrorCode);

			// Passing false together with a code keeps the checker invalid but still replaces the
			// error code.
			checker.Set(5, 0u, false);
			Assert.False(checker.IsValid);
			Assert.Equal(0u, checker.ErrorCode);
		}
	}
}
