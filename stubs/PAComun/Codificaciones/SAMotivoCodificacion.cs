// Stand-in for PAComun's SAMotivoCodificacion (alarm-system domain): a codification motive, its parameters and the worker types
// it is assigned to for tasks and alarms, read from and written to SBA_TipoMotivoAccion and its rows.
using BD;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion
{
    public class SAMotivoCodificacion
    {
        // Action types a motive is assigned for (SBA_TipoMotivoAccion_TipoTrabajador.IDTipoAccion).
        private const int AccionTareas = 2;
        private const int AccionAlarmas = 5;

        private Image _ImagenLeida;

        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string CodigoTelefonico { get; set; }
        public bool Activo { get; set; } = true;
        public bool RealizarEnHabitacion { get; set; }
        public bool Alarmas { get; set; }
        public bool Tareas { get; set; }
        public int Prioridad { get; set; }
        public int TipoAccion { get; set; }
        public int? IDImagen { get; set; }
        public int CodigoImagen { get; set; }
        public Image Imagen { get; set; }
        public List<SAParametroCodificacion> ListaParametros { get; set; } = new List<SAParametroCodificacion>();
        public Dictionary<SBA_TipoTrabajador.EnumTipoSistema, TipoAvisoMotivoAccion> QuienLoTieneAsignado { get; set; }
            = new Dictionary<SBA_TipoTrabajador.EnumTipoSistema, TipoAvisoMotivoAccion>();

        public static SAMotivoCodificacion DeBD(SBA_TipoMotivoAccion motivo)
        {
            return DeBD(motivo, new UsoDelTipoMotivoAccion(UsoDelTipoMotivoAccion.UsoDelTipo.Edicion), true);
        }

        // Outside edition only the active parameters are kept; without default values the parameters start empty.
        public static SAMotivoCodificacion DeBD(SBA_TipoMotivoAccion motivo, UsoDelTipoMotivoAccion uso, bool conValoresPorDefecto)
        {
            SAMotivoCodificacion m = new SAMotivoCodificacion
            {
                ID = motivo.ID,
                Nombre = motivo.Nombre,
                Descripcion = motivo.Descripcion,
                CodigoTelefonico = motivo.CodigoTelefonico,
                Activo = motivo.Activo ?? true,
                RealizarEnHabitacion = motivo.RealizarEnHabitacion,
                Prioridad = motivo.Prioridad,
                IDImagen = motivo.IDImagen,
                ListaParametros = motivo.SBA_TipoMotivoAccionParams.Select(SAParametroCodificacion.DeBD).ToList()
            };
            foreach (var grupo in motivo.SBA_TipoMotivoAccion_TipoTrabajadors.Where(a => a.IDTipoTrabajador.HasValue)
                                        .GroupBy(a => (SBA_TipoTrabajador.EnumTipoSistema)a.IDTipoTrabajador.Value))
            {
                m.QuienLoTieneAsignado[grupo.Key] = new TipoAvisoMotivoAccion
                {
                    Alarmas = grupo.Any(a => a.IDTipoAccion == AccionAlarmas),
                    Tareas = grupo.Any(a => a.IDTipoAccion == AccionTareas)
                };
            }
            m.Alarmas = m.QuienLoTieneAsignado.Values.Any(x => x.Alarmas);
            m.Tareas = m.QuienLoTieneAsignado.Values.Any(x => x.Tareas);
            if (uso.Uso != UsoDelTipoMotivoAccion.UsoDelTipo.Edicion)
                m.ListaParametros.RemoveAll(p => !p.Activo);
            if (!conValoresPorDefecto)
                m.ListaParametros.ForEach(p => p.ValorSerializable = null);
            if (m.IDImagen.HasValue && motivo.Contexto != null)
                m.CargarImagen(motivo.Contexto);
            return m;
        }

        public void CargarImagen(BDDataContext dc)
        {
            int? idImagen = dc.SBA_TipoMotivoAccions.FirstOrDefault(x => x.ID == ID)?.IDImagen ?? IDImagen;
            Imagen = _ImagenLeida = dc.PAC_Imagens.FirstOrDefault(x => x.ID == idImagen)?.LeerImagen();
        }

        public void Asignar(SBA_TipoTrabajador.EnumTipoSistema tipo, bool asignar)
        {
            if (asignar)
                QuienLoTieneAsignado[tipo] = new TipoAvisoMotivoAccion { Alarmas = Alarmas, Tareas = Tareas };
            else
                QuienLoTieneAsignado.Remove(tipo);
        }

        public void AsignarMotivoATipoTrabajador(SBA_TipoTrabajador.EnumTipoSistema tipo, bool asignar)
        {
            Asignar(tipo, asignar);
        }

        // Writes the motive into its row (a new one when it has none yet); the context's SubmitChanges stores it.
        public void GuardarEnBD(UsoDelTipoMotivoAccion uso, BDDataContext dc)
        {
            SBA_TipoMotivoAccion fila = Filas(dc, dc.SBA_TipoMotivoAccions).FirstOrDefault(x => x.ID == ID);
            if (fila == null)
            {
                fila = new SBA_TipoMotivoAccion { ID = NuevoID(dc, dc.SBA_TipoMotivoAccions, x => x.ID) };
                dc.SBA_TipoMotivoAccions.InsertOnSubmit(fila);
                ID = fila.ID;
            }
            fila.Nombre = Nombre;
            fila.Descripcion = Descripcion;
            fila.CodigoTelefonico = string.IsNullOrEmpty(CodigoTelefonico) ? null : CodigoTelefonico;
            fila.Activo = Activo;
            fila.RealizarEnHabitacion = RealizarEnHabitacion;
            fila.Prioridad = Prioridad;
            GuardarImagen(fila, dc);

            List<(int Tipo, int Accion)> asignaciones = QuienLoTieneAsignado
                .SelectMany(a => new[] { (Tipo: (int)a.Key, Accion: a.Value.Tareas ? AccionTareas : 0), (Tipo: (int)a.Key, Accion: a.Value.Alarmas ? AccionAlarmas : 0) })
                .Where(a => a.Accion != 0).ToList();
            List<SBA_TipoMotivoAccion_TipoTrabajador> actuales = Filas(dc, dc.SBA_TipoMotivoAccion_TipoTrabajadors).Where(x => x.IDTipoMotivoAccion == ID).ToList();
            dc.SBA_TipoMotivoAccion_TipoTrabajadors.DeleteAllOnSubmit(actuales.Where(x => !asignaciones.Contains((x.IDTipoTrabajador ?? 0, x.IDTipoAccion))));
            foreach (var a in asignaciones.Where(a => !actuales.Any(x => x.IDTipoTrabajador == a.Tipo && x.IDTipoAccion == a.Accion)))
            {
                dc.SBA_TipoMotivoAccion_TipoTrabajadors.InsertOnSubmit(new SBA_TipoMotivoAccion_TipoTrabajador { IDTipoMotivoAccion = ID, IDTipoTrabajador = a.Tipo, IDTipoAccion = a.Accion });
            }

            foreach (SAParametroCodificacion parametro in ListaParametros)
            {
                SBA_TipoMotivoAccionParam filaParametro = Filas(dc, dc.SBA_TipoMotivoAccionParams).FirstOrDefault(x => x.ID == parametro.ID && x.IDTipoMotivoAccion == ID);
                if (filaParametro == null)
                {
                    filaParametro = new SBA_TipoMotivoAccionParam { ID = NuevoID(dc, dc.SBA_TipoMotivoAccionParams, x => x.ID), IDTipoMotivoAccion = ID };
                    dc.SBA_TipoMotivoAccionParams.InsertOnSubmit(filaParametro);
                    parametro.ID = filaParametro.ID;
                }
                parametro.EscribirEnBD(filaParametro);
            }
        }

        // A motive that an aviso, an action or a codification refers to can't be deleted.
        public void EliminarDeBD(BDDataContext dc)
        {
            SBA_TipoMotivoAccion fila = Filas(dc, dc.SBA_TipoMotivoAccions).FirstOrDefault(x => x.ID == ID);
            if (fila == null)
                return;
            if (dc.SBA_Avisos.Any(x => x.IDTipoMotivoAccion == ID) || dc.SBA_AccionRealizadas.Any(x => x.IDTipoMotivoAccion == ID)
                || dc.SBA_Codificacions.Any(x => x.IDTipoMotivoAccion == ID))
                throw new InvalidOperationException("El motivo " + Nombre + " está en uso.");
            dc.SBA_TipoMotivoAccion_TipoTrabajadors.DeleteAllOnSubmit(Filas(dc, dc.SBA_TipoMotivoAccion_TipoTrabajadors).Where(x => x.IDTipoMotivoAccion == ID));
            dc.SBA_TipoMotivoAccionParams.DeleteAllOnSubmit(Filas(dc, dc.SBA_TipoMotivoAccionParams).Where(x => x.IDTipoMotivoAccion == ID));
            dc.SBA_TipoMotivoAccions.DeleteOnSubmit(fila);
        }

        public PGTextoCompuesto ToTextoCompuestoValorParametros()
        {
            PGTextoCompuesto texto = new PGTextoCompuesto(Nombre);
            foreach (SAParametroCodificacion p in ListaParametros.Where(p => p.Activo && p.Valor != null).OrderByDescending(p => p.Prioridad))
            {
                texto.AñadirApartado("PARAMETRO_" + p.ID, p.Nombre, p.InfoValorParametro);
            }
            return texto;
        }

        public PGTextoCompuesto ToTextoCompuestoInformacionParametros()
        {
            PGTextoCompuesto texto = new PGTextoCompuesto(Nombre);
            foreach (SAParametroCodificacion p in ListaParametros.Where(p => p.Activo).OrderByDescending(p => p.Prioridad))
            {
                texto.AñadirApartado("PARAMETRO_" + p.ID, p.Nombre, p.TipoParametro + (p.Obligatorio ? " (obligatorio)" : ""));
            }
            return texto;
        }

        // A new image goes to the motive's PAC_Imagen row (a new one when it has none).
        private void GuardarImagen(SBA_TipoMotivoAccion fila, BDDataContext dc)
        {
            if (Imagen == null || Imagen == _ImagenLeida)
                return;
            PAC_Imagen imagen = Filas(dc, dc.PAC_Imagens).FirstOrDefault(x => x.ID == fila.IDImagen);
            if (imagen == null)
            {
                imagen = new PAC_Imagen { ID = NuevoID(dc, dc.PAC_Imagens, x => x.ID) };
                dc.PAC_Imagens.InsertOnSubmit(imagen);
            }
            using (MemoryStream datos = new MemoryStream())
            {
                new Bitmap(Imagen).Save(datos, ImageFormat.Png);
                imagen.Imagen = new Binary(datos.ToArray());
            }
            fila.IDImagen = IDImagen = imagen.ID;
            _ImagenLeida = Imagen;
        }

        // The rows of a table, with those inserted in the context and not yet stored.
        private static IEnumerable<T> Filas<T>(BDDataContext dc, IEnumerable<T> tabla)
        {
            return tabla.Concat(dc.GetChangeSet().Inserts.OfType<T>()).ToList();
        }

        // IDs are set here, not on SubmitChanges, so that the rows that refer to a new row can be written before it is stored.
        private static int NuevoID<T>(BDDataContext dc, IEnumerable<T> tabla, Func<T, int> id)
        {
            return Filas(dc, tabla).Select(id).DefaultIfEmpty().Max() + 1;
        }
    }

    public class TipoAvisoMotivoAccion
    {
        public bool Alarmas { get; set; }
        public bool Tareas { get; set; }
    }

    public class UsoDelTipoMotivoAccion
    {
        public enum UsoDelTipo
        {
            Aviso,
            Edicion
        }

        public UsoDelTipoMotivoAccion()
        {
        }

        public UsoDelTipoMotivoAccion(SBA_Aviso aviso)
        {
        }

        public UsoDelTipoMotivoAccion(UsoDelTipo uso)
        {
            Uso = uso;
        }

        public UsoDelTipo Uso { get; }
    }
}
