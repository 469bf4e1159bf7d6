// Stand-in for the GALREVAN personalization service: the user's favorites, kept in memory.
using GALREVAN.Framework.Common;
using GALREVAN.PersonalizationService.Entities;
using GALREVAN.PersonalizationService.Models.MyFavorite;

namespace GALREVAN.PersonalizationService.Entities
{
    public class MyFavoriteEntity
    {
        public Guid ApplicationId { get; set; }
        public string OwnerId { get; set; }
        public string Name { get; set; }
        public string LinkUrl { get; set; }
    }
}

namespace GALREVAN.PersonalizationService.Models.MyFavorite
{
    public class MyFavoriteQueryModel
    {
        public int PageSize { get; set; }
        public int CurrentPage { get; set; }
        public string OwnerId { get; set; }
    }

    public class MyFavoriteResponseModel
    {
        public string Name { get; set; }
        public string LinkUrl { get; set; }
    }
}

namespace GALREVAN.PersonalizationService.Business.MyFavorite
{
    public interface IMyFavoriteService
    {
        Task<Pagination<MyFavoriteEntity>> GetAllAsync(Guid appId, MyFavoriteQueryModel queryModel);
        Task CreateAsync(Guid appId, MyFavoriteEntity entity);
    }

    public class MyFavoriteService : IMyFavoriteService
    {
        private readonly List<MyFavoriteEntity> _favorites = new();

        public Task<Pagination<MyFavoriteEntity>> GetAllAsync(Guid appId, MyFavoriteQueryModel queryModel)
        {
            lock (_favorites)
                return Task.FromResult(new Pagination<MyFavoriteEntity>
                {
                    Items = _favorites.Where(f => f.ApplicationId == appId && f.OwnerId == queryModel.OwnerId)
                        .Skip((queryModel.CurrentPage - 1) * queryModel.PageSize).Take(queryModel.PageSize).ToList(),
                });
        }

        public Task CreateAsync(Guid appId, MyFavoriteEntity entity)
        {
            entity.ApplicationId = appId;
            lock (_favorites)
                _favorites.Add(entity);
            return Task.CompletedTask;
        }
    }
}
