/*
 * Reads and writes the icon groups of Windows PE files through the Win32 resource API, always
 * working on a temporary file. IsRecognizedFormat checks only the DOS and NT header signatures.
 * Load loads a copy of the stream as a data file and collects the RT_GROUP_ICON names into the
 * static mIconsIDs through the EnumResNameProc callback. It then reads each group and its RT_ICON
 * images. Save starts from the embedded EmptyDll, writes each image as RT_ICON under running ids
 * and each group as RT_GROUP_ICON, and then copies the file into the stream. Both Load and Save
 * turn any failure into InvalidFileException and delete the temporary file.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing.IconLib.Exceptions;

namespace System.Drawing.IconLib.EncodingFormats
{
	[Author(Authors.Dorvalia)]
	internal class PEFormat : ILibraryFormat
	{
		
		/// <summary>
		/// EnumResNameProc fills this list during Load, and Load recreates it before each
		/// enumeration. Integer resource ids are stored as decimal strings and string names as they
		/// are.
		/// </summary>
		private static List<string> mIconsIDs;

		public bool IsRecognizedFormat(Stream stream)
		{
			// Checking starts from the start of the stream; on return the position is left after
			// whatever headers were read.
			stream.Position = 0;
			try
			{
				IMAGE_DOS_HEADER mDOSHeader = new IMAGE_DOS_HEADER(stream);
				if (mDOSHeader.e_magic != Constants.IMAGE_DOS_SIGNATURE)
					return false;
						
				// e_lfanew is the offset of the NT headers from the start of the file.
				stream.Seek(mDOSHeader.e_lfanew, SeekOrigin.Begin);
				IMAGE_NT_HEADERS peHeader = new IMAGE_NT_HEADERS(stream);
						
				//PE00
				if (peHeader.Signature != Constants.IMAGE_NT_SIGNATURE)
					return false;
			}
			catch (Exception)
			{
				// Any read failure, such as a stream too short for the headers, means "not
				// recognized" instead of an exception.
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads every RT_GROUP_ICON of the PE, with its RT_ICON images, through the Win32 resource
		/// API on a temporary copy of the stream. Windows only. Every failure comes out as
		/// InvalidFileException.
		/// </summary>
		public MultiIcon Load(Stream stream)
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				throw new PlatformNotSupportedException();
			string mTempFilePath = null;
			IntPtr hResLib = IntPtr.Zero;
			try
			{
				byte[] fileBuffer = new byte[stream.Length];
				stream.Position = 0;
				stream.Read(fileBuffer, 0, fileBuffer.Length);
				mTempFilePath = System.IO.Path.GetTempFileName();
				File.WriteAllBytes(mTempFilePath, fileBuffer);

				// LOAD_LIBRARY_AS_DATAFILE maps the file only for resource access, without running
				// any of its code.
				hResLib = Win32.LoadLibraryEx(mTempFilePath, IntPtr.Zero, LoadLibraryFlags.LOAD_LIBRARY_AS_DATAFILE);
				if (hResLib == IntPtr.Zero)
					throw new InvalidFileException();
				// The list must be new before enumeration, because the callback only appends to
				// it.
				mIconsIDs = new List<string>();
				Win32.EnumResourceNames(hResLib, Constants.RT_GROUP_ICON, EnumResNameProc, IntPtr.Zero);

				MultiIcon multiIcon = new MultiIcon();
				foreach (string id in mIconsIDs)
				{
					int nameAsInt;
					// Integer ids are passed back in the "#number" string form that FindResource
					// accepts. For example, id "5" becomes "#5", while a name such as "MAINICON"
					// is passed unchanged.
					byte[] grpData = ReadResource(hResLib, Int32.TryParse(id, out nameAsInt) ? "#" + id : id, Constants.RT_GROUP_ICON);
					GRPICONDIR iconDir = new GRPICONDIR(new MemoryStream(grpData));
					SingleIcon sIcon = new SingleIcon(id);
					foreach (GRPICONDIRENTRY entry in iconDir.idEntries)
					{
						// Each group entry's nID names its RT_ICON resource; nID 3 is looked up as
						// "#3".
						byte[] iconData = ReadResource(hResLib, "#" + entry.nID, Constants.RT_ICON);
						sIcon.Add(new IconImage(new MemoryStream(iconData), iconData.Length));
					}
					multiIcon.Add(sIcon);
				}
				// The first icon group is selected, or -1 if the file has no icon groups.
				multiIcon.SelectedIndex = multiIcon.Count > 0 ? 0 : -1;
				return multiIcon;
			}
			catch (Exception)
			{
				// The original exception is discarded; callers see only InvalidFileException.
				throw new InvalidFileException();
			}
			finally
			{
				// The module is freed before the temporary file is deleted, because the loaded
				// file is still in use until then.
				if (hResLib != IntPtr.Zero)
					Win32.FreeLibrary(hResLib);
				if (mTempFilePath != null)
					System.IO.File.Delete(mTempFilePath);
			}
		}

		private static byte[] ReadResource(IntPtr hModule, string name, IntPtr type)
		{
			// The resource goes through FindResource, SizeofResource, LoadResource and
			// LockResource to get a pointer, and its bytes are then copied into a managed array.
			IntPtr hResInfo = Win32.FindResource(hModule, name, type);
			byte[] data = new byte[Win32.SizeofResource(hModule, hResInfo)];
			Marshal.Copy(Win32.LockResource(Win32.LoadResource(hModule, hResInfo)), data, 0, data.Length);
			return data;
		}

		public void Save(MultiIcon multiIcon, Stream stream)
		{
            string mTempFilePath = null;
            IntPtr hResLib = IntPtr.Zero;
            IntPtr mUpdateHandle = IntPtr.Zero;
            try
            {
                // The output is written from position 0 of the target stream.
                stream.Position = 0;

                //
                // Create a temporal file simulating an "empty" DLL
                //

                mTempFilePath = System.IO.Path.GetTempFileName();

                // The embedded EmptyDll bytes give BeginUpdateResource a valid PE file to add
                // resources to.
                byte[] mResource = ObvaLin.Client.Properties.Resources.EmptyDll;
                using (FileStream fb = new FileStream(mTempFilePath, FileMode.Create, FileAccess.Write))
                {
                    fb.Write(mResource, 0, mResource.Length);
                }

                //
                // Modifing the temp file
                //

                mUpdateHandle = Win32.BeginUpdateResource(mTempFilePath, false);
                // The update is opened with false, so any resources already in the empty DLL are
                // kept.
                if (mUpdateHandle == IntPtr.Zero)
                    throw new InvalidFileException();

                // The counter runs across all groups, so RT_ICON ids are unique in the file. With
                // two groups of 3 and 2 images, the first group uses ids 1–3 and the second 4–5.
                ushort nID = 1;
                bool mOk;
                foreach (SingleIcon sIcon in multiIcon)
                {
                    GRPICONDIR iconDir = GRPICONDIR.Initalizated;
                    iconDir.idCount = (ushort)sIcon.Count;
                    iconDir.idEntries = new GRPICONDIRENTRY[iconDir.idCount];

                    for (int j = 0; j < sIcon.Count; j++)
                    {
                        IconImage icon = sIcon[j];

                        iconDir.idEntries[j] = icon.GRPICONDIRENTRY;
                        // Each copied entry's nID is overwritten with the RT_ICON id just
                        // assigned, which is how the group directory points to its images.
                        iconDir.idEntries[j].nID = nID;

                        MemoryStream w = new MemoryStream((int)iconDir.idEntries[j].dwBytesInRes);

                        icon.Write(w);

                        // GetBuffer can be longer than the data written, so only w.Length bytes
                        // are passed on.
                        mResource = w.GetBuffer();
                        mOk = Win32.UpdateResource(mUpdateHandle, //handle to resource-update file
                            Constants.RT_ICON,         //resource type
                            nID,     //resource name identifier
                            0,  //language identifier
                            mResource, //resource to add
                            (uint)w.Length);   //number of bytes in resource
                        if (!mOk)
                            throw new InvalidFileException();

                        nID++;

                        //workaround
                        if (nID % 70 == 0)
                        {
                            // After nID is incremented to a multiple of 70, pending updates are
                            // committed and a new update handle is opened on the same file. The
                            // first batch therefore holds ids 1–69, the next 70–139, and so on.
                            mOk = Win32.EndUpdateResource(mUpdateHandle, false);
                            // The handle is cleared before the check, so the finally block never
                            // ends an update that was already committed.
                            mUpdateHandle = IntPtr.Zero;
                            if (!mOk)
                                throw new InvalidFileException();
                            mUpdateHandle = Win32.BeginUpdateResource(mTempFilePath, false);
                            if (mUpdateHandle == IntPtr.Zero)
                                throw new InvalidFileException();
                        }
                    }

                    MemoryStream grpWriter = new MemoryStream(iconDir.GroupDirSize);
                    iconDir.Write(grpWriter);

                    mResource = grpWriter.GetBuffer();

                    int nameAsInt;
                    // A numeric group name becomes an integer resource id, for example "5" becomes
                    // 5. Any other name is written as an upper-cased ANSI string, for example
                    // "main" becomes "MAIN".
                    if (Int32.TryParse(sIcon.Name, out nameAsInt))
                    {
                        mOk = Win32.UpdateResource(mUpdateHandle, //handle to resource-update file
                            Constants.RT_GROUP_ICON,         //resource type
                            new IntPtr(nameAsInt),     //resource name identifier
                            0,  //language identifier
                            mResource, //resource to add
                            (uint)grpWriter.Length);   //number of bytes in resource
                    }
                    else
                    {
                        IntPtr aux = Marshal.StringToHGlobalAnsi(sIcon.Name.ToUpper());
                        mOk = Win32.UpdateResource(mUpdateHandle, //handle to resource-update file
                             Constants.RT_GROUP_ICON,         //resource type
                             aux,     //resource name identifier
                             0,  //language identifier
                             mResource, //resource to add
                             (uint)grpWriter.Length);   //number of bytes in resource
                        // The unmanaged copy of the name is freed as soon as UpdateResource
                        // returns.
                        Marshal.FreeHGlobal(aux);
                    }
                    if (!mOk)
                        throw new InvalidFileException();
                }

                // The final commit writes all remaining updates, and the handle is cleared so the
                // finally block does not discard them.
                mOk = Win32.EndUpdateResource(mUpdateHandle, false);
                mUpdateHandle = IntPtr.Zero;
                if (!mOk)
                    throw new InvalidFileException();

                //
                // Copiar los cambios al stream
                //
                FileStream fbr = new FileStream(mTempFilePath, FileMode.Open, FileAccess.Read);
                byte[] fileBuffer = new byte[fbr.Length];
                fbr.Read(fileBuffer, 0, fileBuffer.Length);
                // The whole finished temporary file is written to the stream from position 0.
                stream.Write(fileBuffer, 0, fileBuffer.Length);
                fbr.Close();
            }
            catch (Exception)
            {
                throw new InvalidFileException();
            }
            finally
            {
                Win32.FreeLibrary(hResLib);

                // A handle still open here means an exception happened before the commit, so
                // EndUpdateResource with true throws away the pending changes.
                if (mUpdateHandle != IntPtr.Zero)
                    Win32.EndUpdateResource(mUpdateHandle, true);

                if (mTempFilePath != null)
                    System.IO.File.Delete(mTempFilePath);
            }
		}


        /// <summary>
        /// Called once per RT_GROUP_ICON by EnumResourceNames. IS_INTRESOURCE tells an integer id
        /// carried in the pointer value apart from a pointer to a Unicode name. Returning true
        /// continues the enumeration.
        /// </summary>
        private static bool EnumResNameProc(IntPtr hModule, IntPtr pType, IntPtr pName, IntPtr param)
        {
            if (Win32.IS_INTRESOURCE(pName))
            {
                // The pointer's integer value becomes its decimal string, for example "101".
                mIconsIDs.Add(pName.ToString());
            }
            else
            {
                mIconsIDs.Add(Marshal.PtrToStringUni(pName));
            }
            return true;
        }
	}
}
