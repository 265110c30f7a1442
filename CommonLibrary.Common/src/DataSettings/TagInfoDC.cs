/*
 * Describes one tag plus extra attributes used to narrow which tags get checked: enabled state,
 * UID, two names, authority level, reset permission, master-tag kind and protection. Each setter
 * stores a value only when it differs from the current one, then raises PropertyChanged with the
 * property's name. The copy constructor passes the source to the base first and then copies each
 * tag value. IsValueChanged runs a comparison helper for all eight values against another instance
 * and reports the base's modification flag.
 */
using System;
using System.ComponentModel;
using CommonLibrary.Common.Enums;

namespace CommonLibrary.Common.DataSettings
{
    /// <summary>
    /// タグをさらに絞り込むため、付与情報を用意する。
    /// 情報をもたせて、選別できるようにする
    /// </summary>
    public class TagInfoDC : BaseDC, INotifyPropertyChanged
    {
        private bool isEnabled = true;

        /// <summary>
        /// 禁止状態か
        /// True:チェックの対象とするタグ
        /// False:チェックしないタグ
        /// </summary>
        public bool IsEnabled
        {
            get => isEnabled;
            set
            {
                if (value != isEnabled)
                {
                    isEnabled = value;
                    NotifyPropertyChanged("IsEnabled");
                }
            }
        }
        string uid = string.Empty;

        /// <summary>
        /// UID
        /// </summary>
        public string UID
        {
            get => uid;
            set
            {
                // The comparison is made against the raw incoming value before padding and
                // upper-casing, so assigning "abc" while "ABC0" is stored still counts as a change
                // and raises a notification.
                if (value != uid)
                {
                    if (value != null)
                    {
                        uid = value;
                        // Odd-length input gets a trailing "0" so the stored UID always has an
                        // even number of characters, and is then upper-cased; for example "abc"
                        // becomes "abc0" and then "ABC0".
                        if ((uid.Length % 2) != 0) uid += "0";
                        uid = uid.ToUpperInvariant();
                    }
                    else
                    {
                        // Null is stored as an empty string, so UID never returns null.
                        uid = string.Empty;
                    }
                    NotifyPropertyChanged("UID");
                }
            }
        }

        private string name1 = string.Empty;

        /// <summary>
        /// タグ名1
        /// </summary>
        public string Name1
        {
            get => name1;
            set
            {
                if (value != name1)
                {
                    name1 = value;
                    NotifyPropertyChanged("Name1");
                }
            }
        }

        private string name2 = string.Empty;

        /// <summary>
        /// タグ名2
        /// </summary>
        public string Name2
        {
            get => name2;
            set
            {
                if (value != name2)
                {
                    name2 = value;
                    NotifyPropertyChanged("Name2");
                }
            }
        }

        private UInt32 authority = 1;

        /// <summary>
        /// 与える権限
        /// 0:OPE扱い,1～99:いずれかの権限,100～,管理者
        /// </summary>
        public UInt32 Authority
        {
            get => authority;
            set
            {
                if (value != authority)
                {
                    authority = value;
                    NotifyPropertyChanged("Authority");
                }
            }
        }

        private bool canReset = false;

        /// <summary>
        /// マスターリセットタグかどうか
        /// </summary>
        public bool CanReset
        {
            get => canReset;
            set
            {
                if (value != canReset)
                {
                    canReset = value;
                    NotifyPropertyChanged("CanReset");
                }
            }
        }

        private MasterTagItem masterTag = MasterTagItem.None;

        /// <summary>
        /// マスタータグかどうか(Or条件で設定値を登録)
        /// </summary>
        public MasterTagItem MasterTag
        {
            get => masterTag;
            set
            {
                if (value != masterTag)
                {
                    masterTag = value;
                    NotifyPropertyChanged("MasterTag");
                }
            }
        }

        private bool isProtected = true;

        /// <summary>
        /// プロットしているか
        /// True:プロットしている
        /// False:プロットを解除している。
        /// </summary>
        public bool IsProtected
        {
            get => isProtected;
            set
            {
                if (value != isProtected)
                {
                    isProtected = value;
                    NotifyPropertyChanged("IsProtected");
                }
            }
        }
        /// <summary>
        /// The null check keeps a change with no subscribers from throwing, which is the case while
        /// either constructor runs.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every value assigned here equals its field initializer, so each setter sees no
        /// difference and raises no notification.
        /// </summary>
        public TagInfoDC()
        {
            this.IsEnabled = true;
            this.UID = string.Empty;
            this.Name1 = string.Empty;
            this.Name2 = string.Empty;
            this.Authority = 1;
            this.CanReset = false;
            this.MasterTag = MasterTagItem.None;
            this.IsProtected = true;
        }
        /// <summary>
        /// dc must not be null, since its members are read directly. Copying UID through the setter
        /// re-applies padding and upper-casing, which leaves an already normalized UID unchanged.
        /// </summary>
        public TagInfoDC(TagInfoDC dc)
            : base(dc)
        {
            this.IsEnabled = dc.isEnabled;
            this.UID = dc.UID;
            this.Name1 = dc.Name1;
            this.Name2 = dc.Name2;
            this.Authority = dc.Authority;
            this.CanReset = dc.CanReset;
            this.MasterTag = dc.MasterTag;
            this.isProtected = dc.IsProtected;
        }



        /// <summary>
        /// The return values of all eight comparison calls are discarded. The result is whatever
        /// IsModified from the base reports after the calls have run. tagInfoDC must not be null.
        /// </summary>
        public bool IsValueChanged(TagInfoDC tagInfoDC)
        {
            this.IsBoolChanged(this.IsEnabled, tagInfoDC.IsEnabled);
            this.IsStringChanged(this.UID, tagInfoDC.UID);
            this.IsStringChanged(this.Name1, tagInfoDC.Name1);
            this.IsStringChanged(this.Name2, tagInfoDC.Name2);
            this.IsUintChanged(this.Authority, tagInfoDC.Authority);
            this.IsBoolChanged(this.CanReset, tagInfoDC.CanReset);
            this.IsObjectChanged(this.MasterTag, tagInfoDC.MasterTag);
            this.IsBoolChanged(this.IsProtected, tagInfoDC.IsProtected);

            return this.IsModified;
        }
    }
}
