/*
 * Keeps the element-to-row mappings of MatrixMsg in step with the rows of Message inside one
 * FileData, where several elements may point at the same row. New texts are added through
 * Message.SetValue, and the element is then pointed at the last row index. Before editing a shared
 * row, the single-language SetValue adds a copy so the other elements keep their text. RemoveValue
 * deletes a row only when nothing else refers to it, then shifts the higher indexes down.
 */
using VALMELIX.Configuration;
using System.Linq;

namespace VALMELIX.Helpers
{
    public class SectionMatrixMsgLib
    {
		private FileData mFileData;

		public SectionMatrixMsgLib(FileData fileData)
		{
			mFileData = fileData;
		}

		public void SetValue(string elementName, MessageItem messageItem)
		{
			// Names the syntax analyzer does not know are ignored, with no row added.
			if (mFileData.SyntaxAnalyzer.VariableIsExist(elementName))
			{
				mFileData.Message.SetValue(messageItem);
				mFileData.MatrixMsg.SetValue(elementName, mFileData.Message.ItemList.Count - 1);
			}
		}

		public void SetValue(string elementName, string local, string english)
		{
			SetValue(elementName, new MessageItem(local, english));
		}

		public void SetValue(string elementName, string text, bool isLocal)
		{
			MessageItem messageItem = null;

			if (isLocal)
			{
				messageItem = new MessageItem(text, string.Empty);
			}
			else
			{
				messageItem = new MessageItem(string.Empty, text);
			}

			// Only the first mapping with this name is looked at.
			MatrixMsgItem findedItem = mFileData.MatrixMsg.ItemList.FirstOrDefault(g => g.ElementName == elementName);

			if(findedItem == null)
			{
				this.SetValue(elementName, messageItem);
			}
			else
			{
				// Editing a shared row would change every element that uses it. Example: A and B
				// both point at row 3 and A's English is set: a new row with row 3's Local and the
				// new English is added, A moves to it, and B stays at 3.
				if (mFileData.MatrixMsg.ItemList.Any(g => g != findedItem && g.Index == findedItem.Index))
				{
					MessageItem sharedItem = mFileData.Message.ItemList[findedItem.Index];
					messageItem = isLocal ? new MessageItem(text, sharedItem.English) : new MessageItem(sharedItem.Local, text);
					mFileData.Message.SetValue(messageItem);
					findedItem.Index = mFileData.Message.ItemList.Count - 1;
					return;
				}
				// A row used only by this element is edited in place, keeping its other language.
				if (isLocal)
				{
					mFileData.Message.ItemList[findedItem.Index].Local = text;
				}
				else
				{
					mFileData.Message.ItemList[findedItem.Index].English = text;
				}
			}
		}

		public void SetDefaultValue(V number)
		{
			// Only visible default elements get a message, stored under number.ToString() as the
			// element name.
			if (mFileData.FunctionOutputItemsSource.TryGetValue(number, out ElementLib elementLib)
				&& elementLib.IsVisible && elementLib.IsDefault)
			{
				SetValue(number.ToString(), elementLib.LocalMessage, elementLib.EnglishMessage);
			}
		}

		public MessageItem GetMessage(string elementName)
		{
			MatrixMsgItem findedItem = mFileData.MatrixMsg.ItemList.FirstOrDefault(g => g.ElementName == elementName);

			if (findedItem == null)
			{
				return null;
			}
			else
			{
				return mFileData.Message.ItemList[findedItem.Index];
			}
		}

		public void RemoveValue(string elementName)
		{
			MatrixMsgItem findedItem = mFileData.MatrixMsg.ItemList.FirstOrDefault(g => g.ElementName == elementName);

			if (findedItem != null)
			{
				mFileData.MatrixMsg.ItemList.Remove(findedItem);
				// Строку [Message] файла может называть и другой сигнал: она остается
				if (mFileData.MatrixMsg.ItemList.Any(g => g.Index == findedItem.Index))
				{
					return;
				}
				mFileData.Message.ItemList.RemoveAt(findedItem.Index);

				// Строки [MatrixMsg] из файла идут в любом порядке: сдвигаются ссылки на строки [Message] после удаленной
				foreach (MatrixMsgItem item in mFileData.MatrixMsg.ItemList.Where(g => g.Index > findedItem.Index))
				{
					item.Index--;
				}
			}
		}
	}
}
