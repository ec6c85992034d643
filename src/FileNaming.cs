/*
 * Builds image paths and file names for weighing records, and copies entrance-guard pictures into
 * a weighing record's picture folders. BuildRecordPath picks a base folder, creates it if needed,
 * and formats a full path from the capture kind, record id, shot kind and direction.
 * BuildTargetName removes up to two root prefixes from a source path and puts the record number
 * and an entrance or non-entrance label before the file name. ExportEntranceImages reads an
 * entrance-guard row, writes its picture and time onto the weighing record, then copies the
 * matching images. Before each copy it may stamp the weighing number onto the image.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using Weighing;
using Weighing.BLL;

public sealed class FileNaming
{
	public static string BuildRecordPath(CaptureKind captureKind, int recordId, ShotKind shotKind, EntryDirection direction, string prefix, bool temporary)
	{
		string directionText = (direction == EntryDirection.Out) ? StringResources.GetString(1031712572) : StringResources.GetString(1031712579);
		// A blank or whitespace prefix is dropped together with its separator, so no empty segment
		// appears in the name.
		string prefixText = string.IsNullOrWhiteSpace(prefix) ? string.Empty : (prefix + StringResources.GetString(1031712566));
		string stampText = string.Empty;
		string path = StringResources.GetString(1031712558);
		if (temporary)
		{
			path = StringResources.GetString(1031712533);
			// Only temporary paths get a current-time stamp and use a different base folder.
			// Non-temporary paths leave the stamp slot empty.
			stampText = StringResources.GetString(1031712766) + DateTime.Now.ToString(StringResources.GetString(1031712748));
		}
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		// The placeholders take, in order, the folder, prefix, capture kind, stamp, record id,
		// shot kind and direction. The enum values are formatted by their member names.
		return string.Format(StringResources.GetString(1031712729), new object[]
		{
			path,
			prefixText,
			captureKind,
			stampText,
			recordId,
			shotKind,
			directionText
		});
	}

	public static string BuildTargetName(string sourcePath, string recordNo, bool isEntrance, string firstRoot, string secondRoot, int index)
	{
		string kindText = isEntrance ? StringResources.GetString(1031712693) : StringResources.GetString(1031712710);
		// A positive index is added only to the non-entrance label. For example, index 2 gives
		// that label followed by "2", while entrance names never carry an index.
		if (index > 0 && !isEntrance)
		{
			kindText = StringResources.GetString(1031712710) + index.ToString();
		}
		if (!string.IsNullOrEmpty(firstRoot))
		{
			// Replace removes every occurrence of the root plus separator, not only a leading one.
			sourcePath = sourcePath.Replace(firstRoot + StringResources.GetString(1031712566), string.Empty);
		}
		if (!string.IsNullOrEmpty(secondRoot))
		{
			sourcePath = sourcePath.Replace(secondRoot + StringResources.GetString(1031712566), string.Empty);
		}
		string name = new FileInfo(sourcePath).Name;
		return recordNo + StringResources.GetString(1031712566) + kindText + StringResources.GetString(1031712566) + name;
	}

	public static void ExportEntranceImages(string guardKey, string weighingNo, bool isEntrance, int index)
	{
		try
		{
			SysOptions options = OptionsHelper.Options;
			string kindText = isEntrance ? StringResources.GetString(1031712693) : StringResources.GetString(1031712710);
			weight_informationBLL instance = weight_informationBLL.Instance;
			DataTable entranceGuard = instance.GetEntranceGuard(guardKey, index);
			if (entranceGuard.Rows.Count != 0)
			{
				string guardNo = entranceGuard.Rows[0][StringResources.GetString(1031712673)].ToString();
				string pic = entranceGuard.Rows[0][StringResources.GetString(1031712661)].ToString();
				string b_time = entranceGuard.Rows[0][StringResources.GetString(1031712643)].ToString();
				// The weighing record is updated before any file is copied, so it changes even
				// when no image is found or the copy fails later.
				instance.UpdateInTimeToWeighing(weighingNo, pic, b_time, guardNo);
				// The first 4, 6 and 8 characters of the number become nested folders. For
				// example, a number ABCDEFGH… gives ABCD, ABCDEF and ABCDEFGH. Numbers shorter
				// than 8 characters make Substring throw, which the catch below logs.
				string sourcePath = options.EFPicturePath + guardNo.Substring(0, 4) + StringResources.GetString(1031712368) + guardNo.Substring(0, 6) + StringResources.GetString(1031712368) + guardNo.Substring(0, 8) + StringResources.GetString(1031712368);
				string targetDir = options.PicturePath + weighingNo.Substring(0, 4) + StringResources.GetString(1031712368) + weighingNo.Substring(0, 6) + StringResources.GetString(1031712368) + weighingNo.Substring(0, 8) + StringResources.GetString(1031712368);
				if (!Directory.Exists(targetDir))
				{
					Directory.CreateDirectory(targetDir);
				}
				foreach (string file in FileHelper.GetFiles(sourcePath, StringResources.GetString(1031703982) + guardNo + StringResources.GetString(1031703982), SearchOption.AllDirectories))
				{
					using (Image image = StaticClass.Base64ToImage(file))
					{
						if (image != null)
						{
							// Files whose path contains this marker are copied without the overlay
							// text.
							if (!file.Contains(StringResources.GetString(1031712360)))
							{
								KDImage.DrawOverlayText(image, weighingNo);
							}
							// The suffix starts at the first occurrence of the guard number plus
							// separator, so the new name keeps the guard number and everything
							// after it.
							string suffix = file.Substring(file.IndexOf(guardNo + StringResources.GetString(1031712566)));
							StaticClass.ImageToBase64(targetDir + weighingNo + StringResources.GetString(1031712566) + kindText + StringResources.GetString(1031712566) + suffix, image);
						}
					}
				}
			}
		}
		catch (Exception ex)
		{
			// Every failure is logged and swallowed, so callers never see an exception from this
			// method.
			LogHelper.Error(StringResources.GetString(1031712358) + ex.Message);
		}
	}
}
