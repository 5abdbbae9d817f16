/*
 * LINQ to SQL entity classes for the dbo.Camera and dbo.KitCamera tables, joined one kit to many
 * cameras through CodKit. Each column setter ignores equal values, and raises PropertyChanging
 * before a real change and PropertyChanged after it, so a DataContext can track the edit. A
 * camera's EntityRef and a kit's EntitySet keep both sides of the link matched. Adding a camera to
 * a kit's Cameras runs attach_Cameras, which sets the camera's KitCamera. That setter stores the
 * kit and copies its CodKit into the camera.
 */
using System.Collections.Generic;

namespace VistoriaPro.PELSATRA.Negocio.Persistencia {
    /// <summary>
    /// CodCamera is the primary key, and CodKit is the foreign key that points at KitCamera.
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.Camera")]
    public class Camera : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
        private int _CodCamera;

        private string _Descricao;

        private string _EnderecoIP;

        private int _CodKit;

        /// <summary>
        /// While this holds its default value, no kit has been loaded or assigned, and
        /// HasLoadedOrAssignedValue is false.
        /// </summary>
        private System.Data.Linq.EntityRef<KitCamera> _KitCamera;

        public Camera() {
            this._KitCamera = default(System.Data.Linq.EntityRef<KitCamera>);
        }

        [System.Data.Linq.Mapping.Column(Storage="_CodCamera", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int CodCamera {
            get {
                return this._CodCamera;
            }
            set {
                // Assigning the current value does nothing, so no-op sets raise no events and mark
                // nothing as changed.
                if ((this._CodCamera != value)) {
                    this.SendPropertyChanging();
                    this._CodCamera = value;
                    this.SendPropertyChanged("CodCamera");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Descricao", DbType="VarChar(25) NOT NULL", CanBeNull=false)]
        public string Descricao {
            get {
                return this._Descricao;
            }
            set {
                if ((this._Descricao != value)) {
                    this.SendPropertyChanging();
                    this._Descricao = value;
                    this.SendPropertyChanged("Descricao");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_EnderecoIP", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
        public string EnderecoIP {
            get {
                return this._EnderecoIP;
            }
            set {
                if ((this._EnderecoIP != value)) {
                    this.SendPropertyChanging();
                    this._EnderecoIP = value;
                    this.SendPropertyChanged("EnderecoIP");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_CodKit", DbType="Int NOT NULL")]
        public int CodKit {
            get {
                return this._CodKit;
            }
            set {
                if ((this._CodKit != value)) {
                    // Once a kit is loaded or assigned, the key follows the KitCamera reference.
                    // Changing CodKit by hand would leave the two disagreeing, so the setter
                    // throws instead.
                    if (this._KitCamera.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CodKit = value;
                    this.SendPropertyChanged("CodKit");
                }
            }
        }

        [System.Data.Linq.Mapping.Association(Name="KitCamera_Camera", Storage="_KitCamera", ThisKey="CodKit", OtherKey="CodKit", IsForeignKey=true)]
        public KitCamera KitCamera
        {
            get
            {
                return this._KitCamera.Entity;
            }
            set
            {
                KitCamera previousValue = this._KitCamera.Entity;
                // The second test lets the first assignment through even when it equals the
                // current value, including null. This marks the reference as assigned, which also
                // blocks later direct CodKit edits.
                if (((previousValue != value) 
                            || (this._KitCamera.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove because Remove calls the old
                        // kit's detach_Cameras, which sets KitCamera to null again. That nested
                        // set now finds null equal to null with a value already assigned, so it
                        // returns instead of recursing.
                        this._KitCamera.Entity = null;
                        previousValue.Cameras.Remove(this);
                    }
                    this._KitCamera.Entity = value;
                    if ((value != null))
                    {
                        // Add calls attach_Cameras, which assigns this kit back. Entity already
                        // equals value at that point, so the nested set is a no-op.
                        value.Cameras.Add(this);
                        // This writes the field directly and skips the CodKit setter, whose
                        // foreign-key check would now throw. For example, assigning a kit whose
                        // CodKit is 7 sets _CodKit to 7.
                        this._CodKit = value.CodKit;
                    }
                    else
                    {
                        // Removing the kit resets the key to 0.
                        this._CodKit = default(int);
                    }
                    this.SendPropertyChanged("KitCamera");
                }
            }
        }

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChanging always passes the shared arguments with an empty property name, so
        /// handlers learn that something changed but not which property.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }

    /// <summary>
    /// This is the one side of the link. Its Cameras set lists every camera whose CodKit matches
    /// this kit's key.
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.KitCamera")]
    public class KitCamera : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
        private int _CodKit;

        private string _Nome;

        private bool _Habilitado;

        private System.Data.Linq.EntitySet<Camera> _Cameras;

        public KitCamera() {
            // The attach and detach callbacks run when cameras are added to or removed from the
            // set, keeping each camera's back-reference and key in line.
            this._Cameras = new System.Data.Linq.EntitySet<Camera>(new System.Action<Camera>(this.attach_Cameras), new System.Action<Camera>(this.detach_Cameras));
        }

        [System.Data.Linq.Mapping.Column(Storage="_CodKit", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int CodKit {
            get {
                return this._CodKit;
            }
            set {
                if ((this._CodKit != value)) {
                    this.SendPropertyChanging();
                    this._CodKit = value;
                    this.SendPropertyChanged("CodKit");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Nome", DbType="VarChar(25) NOT NULL", CanBeNull=false)]
        public string Nome {
            get {
                return this._Nome;
            }
            set {
                if ((this._Nome != value)) {
                    this.SendPropertyChanging();
                    this._Nome = value;
                    this.SendPropertyChanged("Nome");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Habilitado", DbType="Bit NOT NULL")]
        public bool Habilitado {
            get {
                return this._Habilitado;
            }
            set {
                if ((this._Habilitado != value)) {
                    this.SendPropertyChanging();
                    this._Habilitado = value;
                    this.SendPropertyChanged("Habilitado");
                }
            }
        }

        [System.Data.Linq.Mapping.Association(Name="KitCamera_Camera", Storage="_Cameras", ThisKey="CodKit", OtherKey="CodKit")]
        public System.Data.Linq.EntitySet<Camera> Cameras {
            get {
                return this._Cameras;
            }
            set {
                // Assign replaces the contents of the existing EntitySet rather than the instance,
                // so the callbacks wired in the constructor stay in place.
                this._Cameras.Assign(value);
            }
        }

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This raises the kit's PropertyChanging, then points the camera at this kit, which also
        /// copies this kit's CodKit into the camera.
        /// </summary>
        private void attach_Cameras(Camera entity) {
            this.SendPropertyChanging();
            entity.KitCamera = this;
        }

        /// <summary>
        /// Setting the camera's KitCamera to null also resets the camera's CodKit to 0.
        /// </summary>
        private void detach_Cameras(Camera entity) {
            this.SendPropertyChanging();
            entity.KitCamera = null;
        }

        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }
}
