/*
 * Base for property-grid editors that show a drop-down list of choices, which a subclass supplies
 * through GetItems. EditValue builds a borderless ListBox, preselects the current value and hands
 * the list to the Windows Forms editor service, then blocks until the drop-down closes. A mouse
 * click on an item closes it through the service kept in the list box's Tag, and the selected item
 * becomes the new value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace Ixnovio.Utils
{
    /// <summary>
    /// Предок для редакторов выпадаюих списков
    /// </summary>
    public abstract class DropDownListEditor : UITypeEditor
    {
        /// <summary>
        /// Получение списка элементов
        /// </summary>
        /// <returns>Элементы выпадающего списка</returns>
        protected abstract object[] GetItems();

        /// <summary>
        /// Выпадающий стиль редактора
        /// </summary>
        /// <param name="context">Контекст</param>
        /// <returns>Выпадающий тип</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Разрешение изменеия размера
        /// </summary>
        public override bool IsDropDownResizable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Редактирование значения
        /// </summary>
        /// <param name="context">Контекст</param>
        /// <param name="provider">Провайдер информации</param>
        /// <param name="value">Текущее значение</param>
        /// <returns>Новое значение</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            ListBox listBox = new ListBox();
            listBox.BorderStyle = BorderStyle.None;
            listBox.Items.AddRange(GetItems());

            if (value != null)
            {
                // IndexOf returns -1 when the current value is not among the items, which leaves
                // nothing selected.
                listBox.SelectedIndex = listBox.Items.IndexOf(value);
            }

            listBox.TabStop = false;
            listBox.MouseClick += new MouseEventHandler(listBox_MouseClick);
            // Tag carries the editor service to listBox_MouseClick, which has only the sender to
            // work with.
            listBox.Tag = svc;

            svc.DropDownControl(listBox);

            // SelectedItem is null if nothing was preselected and the drop-down closed without a
            // choice.
            return listBox.SelectedItem;
        }

        private void listBox_MouseClick(object sender, MouseEventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            // A click on empty space below the items leaves the index at -1, so the drop-down
            // stays open.
            if (listBox.SelectedIndex >= 0)
            {
                ((IWindowsFormsEditorService)listBox.Tag).CloseDropDown();
            }
        }
    }
}
