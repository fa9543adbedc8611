using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic
{
	/// <summary>
	/// Реализует управление списком конфигураций
	/// </summary>
	public class ConfigsListManager
	{
		/// <summary>
		/// Characters that are not allowed in Windows file names.
		/// </summary>
		private static char[] unallowedSymbols = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

		private ToolStripComboBox list;
		private EnkmConfigsCache cache = new EnkmConfigsCache();
		/// <summary>
		/// Last index chosen by the user; Validated returns to it when the typed text matches no
		/// item.
		/// </summary>
		private int selectedIndex = -1;
		/// <summary>
		/// Set while the code itself changes the selection, so SelectedChanged is not raised for
		/// it.
		/// </summary>
		private bool suppressSelectedChanged;

		/// <summary>
		/// Создает новый экземпляр класса ConfigsListManager
		/// </summary>
		/// <param name="list">Список, с которым будет работать менеджер</param>
		public ConfigsListManager(ToolStripComboBox list)
		{
			this.list = list;
			initialize();
		}

		private void initialize()
		{
			list.Validated += new EventHandler(list_Validated);
			list.SelectedIndexChanged += new EventHandler(list_SelectedIndexChanged);
			list.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			list.AutoCompleteSource = AutoCompleteSource.ListItems;
			updateList();
		}

		private void list_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (suppressSelectedChanged)
				return;
			selectedIndex = list.SelectedIndex;
			OnSelectedChanged();
		}

		/// <summary>
		/// Typed text that matches no item is discarded: the last selection comes back, or the text
		/// is cleared if there was none.
		/// </summary>
		private void list_Validated(object sender, EventArgs e)
		{
			if (list.SelectedIndex < 0)
			{
				suppressSelectedChanged = true;
				try
				{
					list.SelectedIndex = selectedIndex;
					if (list.SelectedIndex < 0)
						list.Text = string.Empty;
				}
				finally
				{
					suppressSelectedChanged = false;
				}
			}
		}

		private void updateList()
		{
			list.Items.Clear();

			list.Items.AddRange(Enkm2ArConfig.GetConfigNames());
		}

		/// <summary>
		/// Выбирает заданную конфигурацию в списке
		/// </summary>
		/// <param name="name">Имя конфигурации, которую требуется выбрать в списке</param>
		/// <returns>Выбранная конфигурация или null, если такой конфигурации нет в списке</returns>
		public Enkm2ArConfig Select(string name)
		{
			if (list.Items.IndexOf(name) >= 0)
			{
				list.SelectedIndex = list.Items.IndexOf(name);
				// The list and the cache are keyed by the same names, so a name in the list is
				// expected to be in the cache.
				return cache[name];
			}
			return null;
		}

		/// <summary>
		/// Текущая выбранная в списке конфигурация
		/// </summary>
		public Enkm2ArConfig Selected
		{
			get
			{
				if (list.SelectedIndex < 0)
					return null;
				return cache[SelectedName];
			}
		}

		/// <summary>
		/// Имя текущей выбранной в списке конфигурации
		/// </summary>
		public string SelectedName
		{
			get
			{
				if (list.SelectedIndex < 0)
					return null;
				return list.Items[list.SelectedIndex].ToString();
			}
		}

		/// <summary>
		/// Создает новую конфигурацию с заданным именем.
		/// Новая конфигурация сохраняется и загружается в список. Текущей становится конфигурация нового экземпляра.
		/// </summary>
		/// <param name="name">Имя новой конфигурации</param>
		/// <returns>Созданная конфигурация</returns>
		public Enkm2ArConfig New(string name)
		{
			Enkm2ArConfig config = cache.New(name);
			list.Items.Add(name);
			Enkm2ArConfig.Save(config, name);
			return config;
		}

		/// <summary>
		/// Удаляет текущую конфигурацию из списка
		/// </summary>
		public void Delete()
		{
			// SelectedName is read again on each line, so selectedIndex and the list are changed
			// only after the file and the cache entry are removed.
			Enkm2ArConfig.Delete(SelectedName);
			cache.Remove(SelectedName);
			selectedIndex = -1;
			// Removing the selected item sets SelectedIndex to -1, so SelectedName must not be
			// read after this. Mono raises SelectedIndexChanged for it; the caller detaches the
			// views itself, so the event is suppressed.
			suppressSelectedChanged = true;
			try
			{
				list.Items.Remove(SelectedName);
			}
			finally
			{
				suppressSelectedChanged = false;
			}
			if (list.Items.Count == 0)
				list.Text = string.Empty;
		}

		/// <summary>
		/// Происходит, когда меняется выбранная конфигурация
		/// </summary>
		public event EventHandler SelectedChanged;

		/// <summary>
		/// Выполняет генерацию события SelectedChanged
		/// </summary>
		protected virtual void OnSelectedChanged()
		{
			if (SelectedChanged != null)
				SelectedChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Сохраняет конфигурацию, сопоставленную текущему имени в списке
		/// </summary>
		public void SaveCurrent()
		{
			// Uses list.Text as the name, which matches the selected item only while the edit text
			// has not been changed.
			if (list.SelectedIndex >= 0)
				Enkm2ArConfig.Save(cache[list.Text], list.Text);
		}

		/// <summary>
		/// Сохраняет заданную конфигурацию
		/// </summary>
		/// <param name="config">Конфигурация, которую требуется сохранить</param>
		public void Save(Enkm2ArConfig config)
		{
			// A config not held in the cache has no name and is not saved.
			string name = cache.GetName(config);
			if (name != null)
				Enkm2ArConfig.Save(config, name);
		}

		/// <summary>
		/// Переименовывает текущую конфигурацию
		/// </summary>
		/// <param name="name">Новое имя для текущей конфигурации</param>
		/// <returns>Текущая конфигурация</returns>
		public Enkm2ArConfig Rename(string name)
		{
			if (Selected == null)
				return null;
			// The cache is re-keyed before the file rename; SelectedName still gives the old name
			// here because the list item is changed last.
			Enkm2ArConfig config = Selected;
			cache.Remove(SelectedName);
			cache.Add(name, config);
			Enkm2ArConfig.Rename(SelectedName, name);
			suppressSelectedChanged = true;
			try
			{
				// Replacing the item can raise SelectedIndexChanged; the selection itself does not
				// change, so the event is suppressed.
				list.Items[list.SelectedIndex] = name;
			}
			finally
			{
				suppressSelectedChanged = false;
			}
			return config;
		}

		/// <summary>
		/// Возвращает конфигурацию с заданным именем
		/// </summary>
		/// <param name="name">Имя конфигурации, которую требуется получить</param>
		/// <returns>Конфигурацию с заданным именем</returns>
		public Enkm2ArConfig this[string name]
		{
			get { return cache[name]; }
		}

		private static string unallowedSymbolsString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(unallowedSymbols[0]);
			for (int i = 1; i < unallowedSymbols.Length; i++)
				sb.Append(' ').Append(unallowedSymbols[i]);
			return sb.ToString();
		}

		/// <summary>
		/// Определяет, является ли заданное имя допустимым
		/// </summary>
		/// <param name="name">Имя конфигурации, которое требуется проверить</param>
		/// <param name="error">Возвращает сообщение об ошибке в случае, если заданное имя является недопустимым</param>
		/// <returns>Значение true, если заданное имя является допустимым, в противном случае - false</returns>
		public bool IsNameValid(string name, out string error)
		{
			// Checks in order: empty, forbidden characters, then a name already taken.
			error = string.Empty;
			if (string.IsNullOrEmpty(name))
			{
				error = "Имя конфигурации не может быть пустым.";
				return false;
			}
			if (name.IndexOfAny(unallowedSymbols) >= 0)
			{
				// The message lists the forbidden characters separated by spaces, e.g. "\ / : * ?
				// ...".
				error = string.Format("Имя не должно содержать следующих символов:{0}{1}", Environment.NewLine, unallowedSymbolsString());
				return false;
			}
			if (Enkm2ArConfig.ConfigNameExists(name))
			{
				error = "Конфигурация с таким именем уже существует!";
				return false;
			}
			return true;
		}
	}
}
