using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixnovio.Utils
{
    /// <summary>
    /// Действие, которое должно быть выполнено пользователем
    /// Действие может быть ассоциировано с несколькими элементами управления.
    /// </summary>
    public class ESAction
    {

        /// <summary>
        /// Конструктор
        /// </summary>
        public ESAction()
        {
            // The instance subscribes to a static event, which keeps it alive and updating for the
            // life of the application.
            Application.Idle += new EventHandler(Application_Idle);
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            OnUpdate();
        }

        protected virtual void OnUpdate()
        {
            // Each update starts from defaults: visible, disabled and unchecked; without an Update
            // handler the items become disabled.
            ActionUpdateEventArgs args = new ActionUpdateEventArgs();
            if (Update != null)
                Update(this, args);
            this.Visible = args.Visible;
            this.Enabled = args.Enabled;
            this.Checked = args.Checked;
        }

        /// <summary>
        /// Должен быть ли показан элемент управления
        /// </summary>
        private bool _visible = true;

        /// <summary>
        /// Активен ли элемент управления
        /// </summary>
        private bool _enabled = false;

        /// <summary>
        /// Отмечен ли элемент
        /// </summary>
        private bool _checked = false;

        /// <summary>
        /// Массив всех элементов, которые ассоцируированы с 
        /// действием.
        /// </summary>
        private List<ToolStripItem> _tsItems = new List<ToolStripItem>();

        /// <summary>
        /// Обработчик события обновления состояния действия
        /// </summary>
        public event ActionUpdateEventHandler Update;

        protected virtual void OnExecute()
        {
            // The handler is read into the call directly; a concurrent remove between check and
            // call can still raise a NullReferenceException.
            if (Execute != null)
                Execute(this, new EventArgs());
        }
        /// <summary>
        /// Обработчик события выполнения действия пользователем
        /// </summary>
        public event EventHandler Execute;

        /// <summary>
        /// Выполняем действие.
        /// Метод может вызыватся из другого кода
        /// </summary>
        public void PerformExecute()
        {
            OnExecute();
        }

        /// <summary>
        /// Нужно ли отображать элемент управления
        /// </summary>
        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;

                // Обновляем все ассоциированные с действием элементы управления
                foreach (ToolStripItem tsItem in _tsItems)
                {
                    tsItem.Visible = value;
                }
            }
        }

        /// <summary>
        /// Нужно ли включать элемент управления
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;

                // Обновляем все ассоциированные с действием элементы управления
                foreach (ToolStripItem tsItem in _tsItems)
                {
                    tsItem.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Отмечен ли элемент управления
        /// </summary>
        public bool Checked
        {
            get
            {
                return _checked;
            }
            set
            {
                _checked = value;

                // Обновляем все ассоциированные с действием элементы управления
                foreach (ToolStripItem tsItem in _tsItems)
                {
                    // Если это мню, устанавливаем свойство Checked для показа галочки
                    ToolStripMenuItem tsMenuItem = tsItem as ToolStripMenuItem;
                    if (tsMenuItem != null)
                        tsMenuItem.Checked = value;

                    // Если это button, так же ставим свойство Checked для того, чтобы он был нажат
                    ToolStripButton tsButton = tsItem as ToolStripButton;
                    if (tsButton != null)
                        tsButton.Checked = value;
                }
            }
        } // Checked

        /// <summary>
        /// Связать действие с элементом управления 
        /// (или набором элементов управления)
        /// </summary>
        /// <param name="items">Связываемые элементы управления</param>
        public void Associate(params ToolStripItem[] items)
        {
            foreach (ToolStripItem tsItem in items)
            {
                // Repeated association is skipped so Click is not subscribed twice and Execute
                // does not run twice per click.
                if (_tsItems.Contains(tsItem))
                    continue;

                _tsItems.Add(tsItem);
                tsItem.Click += new EventHandler(item_Click);
                
                // Refreshing when the parent menu opens shows the current state before the user
                // sees the items.
                if (tsItem.OwnerItem is ToolStripMenuItem)
                {
                    ToolStripMenuItem mItem = (ToolStripMenuItem)tsItem.OwnerItem;
                    mItem.DropDownOpening += new EventHandler(mi_DropDownOpening);
                }
            }
        }

        private void mi_DropDownOpening(object sender, EventArgs e)
        {
            OnUpdate();
        }

        private void item_Click(object sender, EventArgs e)
        {
            // State is refreshed first so the Execute handler sees up-to-date Enabled and Checked
            // values.
            OnUpdate();
            OnExecute();
        }
    }

    /// <summary>
    /// Параметры обновления состояния действия
    /// </summary>
    public class ActionUpdateEventArgs : EventArgs
    {
        public bool Visible;
        public bool Enabled;
        public bool Checked;

        public ActionUpdateEventArgs()
        {
            this.Enabled = false;
            this.Visible = true;
            this.Checked = false;
        }
    }

    /// <summary>
    /// Обработчик обновления состояния действия
    /// </summary>
    /// <param name="sender">Источник события</param>
    /// <param name="e">Параметры обновления состояния</param>
    public delegate void ActionUpdateEventHandler(object sender, ActionUpdateEventArgs e);
}
