/*
 * Carries the posted favorite's name and link. Their length limits are checked by model validation
 * before the controller saves anything. ModulePath, inherited from ModuleViewModel, chooses the
 * form's view.
 */
using GALREVAN.Framework.MvcModules;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using GALREVAN.Framework.Entities;


namespace GALREVAN.MvcModules.UserFavorite.Models
{
    public class AddToFavoriteViewModel : ModuleViewModel
    {
        [StringLength(255)]
        public virtual string Name { get; set; }
        [MaxLength(200)]
        public virtual string LinkUrl { get; set; }
        public virtual List<RelatedObj> RelatedObjs { get; set; }
    }
}
