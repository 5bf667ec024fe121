/*
 * Holds one item to be coded: a notice firing with its zone, client, reason, date, text and notes.
 * DeObjetoPintable copies these from a task paintable object, and ToTextoCompuesto renders the
 * item as composite text for display.
 */
using BD;
using PAComun;
using PAComun.SistemaAvisos;
using PGNucleo;
using System;
using System.Linq;
using SAMotivoCodificacion = PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion.SAMotivoCodificacion;

namespace Modulo_Avisos.Clases
{
    public class ItemCodificar
    {
        public int? IDDisparoAviso { get; set; }
        public int? IDZona { get; set; }        
        public SAActorAviso Cliente { get; set; }
        public SAMotivoCodificacion Motivo { get; set; }
        public string Observaciones { get; set; }
        public DateTime? Fecha { get; set; }
        public string Texto { get; set; }

        /// <summary>
        /// Dereferences AccionPendiente, DisparoAviso and Aviso without checks, so all must be
        /// non-null. Observaciones starts null, so no notes section appears until it is set.
        /// </summary>
        public static ItemCodificar DeObjetoPintable(ObjetoPintableAvisoTarea objetoPintable)
        {
            return new ItemCodificar()
            {
                IDDisparoAviso = objetoPintable.AccionPendiente.DisparoAviso.IDDisparoAviso,
                IDZona = objetoPintable.Aviso.IDZona,
                Cliente = objetoPintable.Aviso.Referencia,
                Motivo = objetoPintable.Aviso.Motivo,
                Fecha = objetoPintable.FechaCreacion,
                Observaciones = null,
                Texto = objetoPintable.Aviso.Texto
            };
        }



        public PGTextoCompuesto ToTextoCompuesto(BDDataContext dc)
        {
            PGTextoCompuesto texto;
            // The reason supplies the title and its parameter values; without one, a fixed "no
            // action" text is used.
            if (this.Motivo != null)
            {
                texto = Motivo.ToTextoCompuestoValorParametros();
            }
            else
            {
                texto = new PGTextoCompuesto(Properties.Resources.Codificar_SinAccion);
            }

            // A client takes precedence over the zone; with neither, the description is left as
            // the reason text produced it.
            if (Cliente != null)
            {
                texto.Descripcion = Modulo_Avisos.Properties.Resources.Codificar_AsignadaA + " " + Cliente.ToStringCompleto(dc, false);
            }
            else if (IDZona.HasValue)
            {
                texto.Descripcion = Modulo_Avisos.Properties.Resources.Codificar_RealizadaEn + " " + dc.PLA_Zonas.FirstOrDefault(x => x.ID == IDZona.Value).Nombre;
            }

            // The notes section is added only for non-empty text.
            if (!string.IsNullOrEmpty( Observaciones))
                texto.AñadirApartado("Observaciones", Modulo_Avisos.Properties.Resources.ConsultasAvisos_Observaciones, Observaciones);

            return texto;
        }
    }
}
